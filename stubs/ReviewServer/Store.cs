// The in-memory data of the stand-in review server: users and groups read from the seed
// file, and the sessions, projects, cycles, documents, drafts and attachments that calls
// create. Nothing is written to disk; a restart starts again from the seed file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace ReviewServer
{
    /// <summary>
    /// An error answered as a SOAP fault whose faultstring is the message: "code: text", or the
    /// bare text when there is no code.
    /// </summary>
    internal class ServiceFault : Exception
    {
        public ServiceFault(int code, string text) : base(code + ": " + text)
        {
        }

        public ServiceFault(string text) : base(text)
        {
        }
    }

    /// <summary>
    /// The state numbers the client reads from cycleState.
    /// </summary>
    internal enum ProjectState
    {
        Authoring = 0,
        Reviewing = 1,
        Ended = 2,
        Preparing = 3
    }

    internal class User
    {
        public string Name;
        public string Password;
        public string FirstName;
        public string LastName;
        public string Email;
        public string Role;
        public string Description;
        public bool Active;
    }

    internal class Group
    {
        public string Id;
        public string Description;
        public bool Active;
        public List<string> Members = new List<string>();
    }

    internal class Assignment
    {
        public string EntityId;
        public bool IsGroup;
        public string Role;
        public string Type;
        public string AssignedBy;
        public long Date;
    }

    internal class Trace
    {
        public string ExternalId;
        public int Role;
    }

    internal class Draft
    {
        public string Url;
        public int Cycle;
        public byte[] Content;
        public bool Processed;
    }

    internal class Document
    {
        public string Id;
        public string Url;
        public string FileName;
        public string Title;
        public List<Draft> Drafts = new List<Draft>();
        /// <summary>The binary files uploaded for the document, by upload name.</summary>
        public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        /// <summary>The last processed draft of the cycle, or null.</summary>
        public Draft ProcessedDraft(int cycle)
        {
            return Drafts.LastOrDefault(d => d.Processed && d.Cycle == cycle);
        }
    }

    internal class Attachment
    {
        public string Location;
        public string FileName;
        public string Description;
        public byte[] Content;
    }

    internal class Cycle
    {
        public int Number;
        public ProjectState State;
        /// <summary>The documents processed into this cycle, in the order they first came.</summary>
        public List<Document> Documents = new List<Document>();
        public List<Attachment> Attachments = new List<Attachment>();
    }

    internal class Project
    {
        public string Id;
        public string Url;
        public string Title;
        public string Owner;
        public string Instructions;
        public DateTime? DueDateUtc;
        public List<Cycle> Cycles = new List<Cycle>();
        public List<Assignment> Assignments = new List<Assignment>();
        public List<Trace> Traces = new List<Trace>();
        public List<Document> Documents = new List<Document>();

        public Cycle Latest
        {
            get { return Cycles[Cycles.Count - 1]; }
        }

        /// <summary>
        /// A cycle number below 1 (or none) means the latest cycle; one past the latest is an error.
        /// </summary>
        public Cycle GetCycle(int? number)
        {
            if (number == null || number.Value < 1)
                return Latest;
            Cycle cycle = Cycles.FirstOrDefault(c => c.Number == number.Value);
            if (cycle == null)
                throw new ServiceFault(404, "Project '" + Url + "' has no cycle " + number.Value);
            return cycle;
        }
    }

    internal class Store
    {
        public readonly List<User> Users = new List<User>();
        public readonly List<Group> Groups = new List<Group>();
        public readonly List<Project> Projects = new List<Project>();
        /// <summary>The valid authentication id of each logged-in user; a new login replaces it.</summary>
        public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();

        private int lastProject;
        private int lastDocument;
        private int lastDraft;
        private int lastAttachment;

        public Store(string seedFile)
        {
            XElement seed = XElement.Load(seedFile);
            foreach (XElement u in seed.Descendants("user"))
            {
                Users.Add(new User
                {
                    Name = (string)u.Attribute("username"),
                    Password = (string)u.Attribute("password"),
                    FirstName = (string)u.Attribute("firstName"),
                    LastName = (string)u.Attribute("lastName"),
                    Email = (string)u.Attribute("email"),
                    Role = (string)u.Attribute("role"),
                    Description = (string)u.Attribute("description"),
                    Active = (string)u.Attribute("active") != "false"
                });
            }
            foreach (XElement g in seed.Descendants("group"))
            {
                Group group = new Group
                {
                    Id = (string)g.Attribute("id"),
                    Description = (string)g.Attribute("description"),
                    Active = (string)g.Attribute("active") != "false"
                };
                group.Members.AddRange(g.Elements("member").Select(m => m.Value.Trim()));
                Groups.Add(group);
            }
        }

        public User FindUser(string name)
        {
            return Users.FirstOrDefault(u => u.Name == name);
        }

        public Group FindGroup(string id)
        {
            return Groups.FirstOrDefault(g => g.Id == id);
        }

        public Project GetProject(string url)
        {
            Project project = Projects.FirstOrDefault(p => p.Url == url);
            if (project == null)
                throw new ServiceFault(404, "Unknown project '" + url + "'");
            return project;
        }

        public Project CreateProject(string title, string owner)
        {
            string id = "P" + (++lastProject);
            Project project = new Project { Id = id, Url = "/projects/" + id, Title = title, Owner = owner };
            project.Cycles.Add(new Cycle { Number = 1, State = ProjectState.Authoring });
            Projects.Add(project);
            return project;
        }

        public Document CreateDocument(Project project, string fileName)
        {
            string id = "D" + (++lastDocument);
            Document doc = new Document { Id = id, Url = project.Url + "/documents/" + id, FileName = fileName, Title = fileName };
            project.Documents.Add(doc);
            return doc;
        }

        /// <summary>
        /// A draft URL is the document URL and two more segments, so the client gets the
        /// document URL back by dropping them.
        /// </summary>
        public Draft CreateDraft(Document doc, int cycle, byte[] content)
        {
            Draft draft = new Draft { Url = doc.Url + "/drafts/" + (++lastDraft), Cycle = cycle, Content = content };
            doc.Drafts.Add(draft);
            return draft;
        }

        /// <summary>
        /// The location's last segment is used by the client as a file name, so it is the
        /// attachment id joined to the given name, with characters unfit for a file name replaced.
        /// </summary>
        public Attachment CreateAttachment(Project project, Cycle cycle, string fileName)
        {
            string safeName = new string(fileName.Select(c => Array.IndexOf(UnsafeNameChars, c) >= 0 || c < ' ' ? '_' : c).ToArray());
            string id = "A" + (++lastAttachment);
            Attachment attachment = new Attachment { Location = project.Url + "/attachments/" + id + "_" + safeName, FileName = fileName };
            cycle.Attachments.Add(attachment);
            return attachment;
        }

        private static readonly char[] UnsafeNameChars = { '/', '\\', ':', '*', '?', '"', '<', '>', '|' };
    }
}
