/*
 * Holds the state of a review project as a plain data object: its name, URL, state, cycle, role,
 * dates, documents, assignments and external IDs. Several read-only properties are derived from
 * the main document list, and the first main document takes precedence over the project's own
 * stored values for FromCMS and ReviewingType. The constructor starts each project as New with no
 * role, gives every list and the dictionary an empty instance, and reads the checkout mode from
 * application settings, so App.Settings must be available before a Project is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;

using JALBENO.Common;
using JALBENO.Operations;

namespace JALBENO.Connector
{
	public class Project
	{
		/// <summary>
		///   Indicates different roles for build IDs
		/// </summary>
		public enum IdRole
		{
			NotAvailable = -1,
			Primary = 0,
			Associated = 1
		}

		/// <summary>
		///   Indicates different roles for reviewer project users
		/// </summary>
		public enum UserRole
		{
			Owner = 0,
			Reviewer = 1,
			None = 2,
		}

		/// <summary>
		///   Indicates different states for reviewer projects
		/// </summary>
		public enum ProjectState
		{
			NotAvailable = -1,
			Authoring = 0,
			Reviewing = 1,
			Ended = 2,
			Preparing = 3,
			New = 4
		}

		/// <summary>
		///   Indicates what is sent for review (the project's checkout mode)
		/// </summary>
		public enum SendForReviewMode
		{
			CompletePublication = 0,
			AllAvailableTopics = 1,
			CheckedOutTopics = 2,
			AddingDocument = 3
		}

		public string Name { get; set; }
		public string Url { get; set; }
		public ProjectState State { get; set; }
		public int CycleNumber { get; set; }
		public UserRole MyRole { get; set; }
		public DateTime Modified { get; set; }
		public DateTime DueDate { get; set; }
		public bool DueDateEnabled { get; set; }
		public string Modifier { get; set; }
		public int CompletedReviews { get; set; }
		public int TotalDocuments { get; set; }
		public int TotalCycleDocuments { get; set; }
		public string Instructions { get; set; }
		public string ManagementUrl { get; set; }

		/// <summary>
		/// Unified is true whenever ReviewingType yields a non-empty string, so it follows the
		/// first main document once one exists.
		/// </summary>
		public bool Unified { get { return !string.IsNullOrEmpty(ReviewingType); } }
		public List<Assignment> Assignments { get; set; }
		public List<Document> MainDocuments { get; set; }
		private bool fFromCMS;
		public bool FromCMS
		{
			get
			{
				// The stored flag is used only when there are no main documents; otherwise the
				// first main document's FromCMS is returned and a value set here is not seen.
				if (MainDocuments == null || MainDocuments.Count == 0)
				{
					return fFromCMS;
				}
				return MainDocuments[0].FromCMS;
			}
			set
			{
				fFromCMS = value;
			}
		}
		public string AdapterName { get; set; }
		public int CheckoutMode { get; set; }

		public List<Document> Documents { get; set; }

		public List<Document> Attachments { get; set; }

		public IdRole LookupExternalIdRole { get; set; }
		public string FirstPrimaryExternalId { get; set; }
		public Dictionary<string, IdRole> ExternalIds { get; set; }

		private string fReviewingType;
		public string ReviewingType
		{
			get
			{
				// As with FromCMS, a set value is shadowed as soon as any main document exists.
				if (MainDocuments.Count > 0)
				{
					return MainDocuments[0].ReviewingType;
				}
				return fReviewingType;
			}
			set { fReviewingType = value; }
		}
		public string[] ReviewingTypeArray
		{
			get
			{
				// Collects distinct reviewing types in first-seen order; for example, documents
				// typed A, B, A give [A, B], which makes MixedReviewingType true.
				List<string> result = new List<string>();
				foreach (Document doc in MainDocuments)
				{
					if (!result.Contains(doc.ReviewingType))
					{
						result.Add(doc.ReviewingType);
					}
				}
				return result.ToArray();
			}
			
		}
		public bool MultiDocument { get { return MainDocuments.Count > 1; } }

		public bool MixedReviewingType { get { return ReviewingTypeArray.Length > 1; } }


		public string Id 
		{	get 
			{
				if (!string.IsNullOrEmpty(Url))
                {
                    // Returns the third slash-separated segment; for example "a/b/c/d" gives "c".
                    // A non-empty URL with fewer than two slashes has no such segment, and the
                    // index is out of range.
                    return Url.Split('/')[2];
                }
                return string.Empty;
			} 
		}

        public Project()
        {
            State = ProjectState.New;
            MyRole = UserRole.None;

            Assignments = new List<Assignment>();
            MainDocuments = new List<Document>();
            Documents = new List<Document>();
            Attachments = new List<Document>();
            ExternalIds = new Dictionary<string, IdRole>();
			// The initial checkout mode comes from the application's CMS defaults and can be
			// overwritten afterwards through the setter.
			CheckoutMode = App.Settings.Project.CMS.DefaultCheckoutMode.intValue;
        }
        
		public override string ToString()
        {
            return Name; // So it appears in lists and comboboxes.
        }

	}
}
