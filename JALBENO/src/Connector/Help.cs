/*
 * Maps each help topic to the relative path of its help page; getTopicPath is a plain switch that
 * keeps no state.
 */
using System;

namespace JALBENO.Connector
{
    /////////////////////////////////////////////////
    /// <summary>
    /// Maps help topics to their help page paths.
    /// </summary>
    /// 
    public class Help
    {
        /// <summary>
        /// Numbering starts at 1, so default(Topic), which is 0, is not a named member.
        /// </summary>
        public enum Topic
        {
            Login = 1,
            Options = 2,
            NewProject = 3,
            Reviewing = 4,
            Authoring = 5,
            Preparing = 6,
            ChangeReviewers = 7,
            ChangeAuthors = 8,
            UpdatePublication = 9,
            AddToProject = 10,
            MyProjects = 11,
            RelatedProjects = 12

        }
        /// <summary>
        /// Returns the concepts page for the given topic; any value outside the twelve named
        /// members, such as (Topic)0 or a number above 12 cast to Topic, falls to the default and
        /// gets the general integrated reviewing page, so the result is never null.
        /// </summary>
        static public String getTopicPath(Topic topic)
        {
            String returnString = null;
            switch(topic)
            {
                case Topic.Login:
                // All returned paths sit in the concepts/ folder and differ only in page name.
                returnString = "concepts/Reviewer_login.html";
                break;

                case Topic.Options:
                returnString = "concepts/Reviewer_Project_Options.html";
                break;

                case Topic.NewProject:
                returnString = "concepts/New_Reviewer_Project.html";
                break;

                case Topic.Reviewing:
                returnString = "concepts/Reviewing_State.html";
                break;

                case Topic.Authoring:
                returnString = "concepts/Authoring_State.html";
                break;

                case Topic.Preparing:
                returnString = "concepts/Prepare_Review_State.html";
                break;

                case Topic.ChangeReviewers:
                returnString = "concepts/Change_Reviewers.html";
                break;

                case Topic.ChangeAuthors:
                returnString = "concepts/Change_Authors.html";
                break;

                case Topic.UpdatePublication:
                returnString = "concepts/Update_Publication.html";
                break;

                case Topic.AddToProject:
                returnString = "concepts/Add_Document_to_Existing_Project.html";
                break;

                case Topic.MyProjects:
                returnString = "concepts/My_Reviewer_Projects.html";
                break;

                case Topic.RelatedProjects:
                returnString = "concepts/Related_Projects.html";
                break;

                default:
                returnString = "concepts/Integrated_reviewing.html";
                break;

            }


            return returnString;

        }
      
    }
}
