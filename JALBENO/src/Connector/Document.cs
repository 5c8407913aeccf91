/*
 * Models one document in a review: its file name and path, identifiers, title, classification and
 * optional content-repository ids. FullName splits a full path into Name and a Path object, and
 * the local and generic forms of that Path feed FullLocalName and FullGenericName. Description
 * packs the main properties into one pipe-separated string and its setter parses that string back,
 * so the getter and setter must stay in step. The DocumentContext constructor fills the document
 * from a context and marks it as the primary, unlocked document.
 */
using System;
using System.IO;

using JALBENO.Common;

namespace JALBENO.Connector
{
    //
    //  Review document
    //
    public class Document
    {
        /// <summary>
        /// Type.ToString() writes these names into Description and a case-sensitive Enum.Parse
        /// reads them back, so renaming a member changes the exchanged text.
        /// </summary>
        public enum Types
        {
            Primary,
            Associated,
            Support,
            Manifest,
            Pdf,
            ManifestUpdate
        }

        private string fTitle;
        private DocumentContext fContext;

        public string Name { get; set; }

        /// <summary>
        /// Returns the extension of the document, excluding the '.'.
        /// string.Empty is returned if the extension was not found.
        /// </summary>
        public string Extension
        {
            // Returns the text after the last dot: "report.v2.docx" gives "docx", while "report."
            // or a name without a dot gives string.Empty.
            get
            {
                if (String.IsNullOrEmpty(Name) || !Name.Contains(".") || (Name.LastIndexOf('.') + 1 >= Name.Length))
                {
                    return string.Empty;
                }

                return Name.Substring(Name.LastIndexOf('.') + 1);
            }
        }

        #region FullName
        public string FullName
        {
            // Splits at the last backslash, or at the last forward slash only when there is no
            // backslash; "C:\docs\report.docx" gives Name "report.docx" and a Path built from
            // "C:\docs". Empty input throws -9001, and a value with no separator or ending in one
            // throws -9002. Name is assigned before Path is built, so if the Path constructor
            // throws, the new Name stays.
            set
            {
                // #65230 XBuilder - errors in documents path (CMS or WebDav)
                if (string.IsNullOrEmpty(value))
                {
                    throw new ConnectorException(-9001, "Document not saved. The active document must be saved first.");
                }

                int splitIndex = value.LastIndexOf('\\');
                // #40322 Word document located on a NESTED Windows Share does not work with XBuilder
                // Second attempt to find the correct split index (to cover format: file:///<path>)
                if (splitIndex == -1)
                {
                    splitIndex = value.LastIndexOf('/');
                }
                if (splitIndex == -1 || splitIndex + 1 >= value.Length)
                {
                    throw new JALBENO.Common.ConnectorException(-9002, "Document not saved. Invalid document path: '" + value + "'.");
                }
                string docPath = value.Substring(0, splitIndex);
                string docName = value.Substring(splitIndex + 1);

                // set name
                Name = docName;
                // set path (path factory)
                Path = new Path(docPath);
            }
        }

        public string FullLocalName
        {
            // Joins with a backslash; with no Path this yields "\" followed by Name.
            get { return LocalPath + @"\" + Name; }
        }

        public string FullGenericName
        {
            get { return GenericPath + @"\" + Name; }
        }

  
        public Path Path { get; set; }

        public string LocalPath
        {
            get 
            {
                if (Path == null)
                    return string.Empty;
                else
                    return Path.ToLocal;
            }
        }

        public string GenericPath
        {
            get
            { 
                if (Path == null)
                    return string.Empty;
                else
                    return Path.ToGeneric;
            }
        }
        #endregion
        /// <summary>
        // The external ID for the document within the project type.
        /// </summary>
        public string Id { get; set; }
        public string Title
        {
            get { return fTitle; }
            // "a\r\nb" is stored as "a  b" with two spaces; null stays null.
            set
            {
                //
                //  No carriage returns or new lines in the title
                //
                fTitle = (value == null) ? null : value.Replace('\r', ' ').Replace('\n', ' ');
            }
        }

        /// <summary>
        /// Indicates the document's runtime classification within
        /// the review.
        /// </summary>
        public Document.Types Type { get; set; }

        public string ReviewingType { get; set; }
        public bool Reviewable { get; set; }

        /// <summary>
        /// Document URL within review.  May be null if the parent
        /// review itself has not yet been created.
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// The text after the last '/' of Url; a Url without '/' is returned whole, because
        /// LastIndexOf gives -1.
        /// </summary>
        public string ReviewerId
        {
            get
            {
                if (!String.IsNullOrEmpty(Url))
                {
                    return Url.Substring(Url.LastIndexOf('/') + 1);
                }
                return string.Empty;
            }
        }


        /// <summary>
        /// The original document context.
        /// </summary>
        public DocumentContext Context
        {
            get { return fContext; }
        }

        #region content repository
        /// <summary>
        /// Id of CMS instance that contains this document, or null if none.
        /// </summary>
        public string CRInstanceId { get; set; }

        /// <summary>
        /// Id of CMS resource that contains this document, or null if none.
        /// </summary>
        public string CRResourceId { get; set; }

        /// <summary>
        /// Does this document have a CMS id?
        /// </summary>
        public bool FromCMS
        {
            get
            {
                // Both ids must be non-empty; one alone does not make a repository document.
                return (!String.IsNullOrEmpty(CRInstanceId) && !String.IsNullOrEmpty(CRResourceId));
            }
        }

        public bool HaveLock { get; set; }
        #endregion

        /// <summary>
        /// ConnectorDocument parameters exchanged between the hotlinked handler and XBuilder.
        /// These parameters are important for:
        /// [16827] XBuilder - Associated files are not opened anymore.
        /// [16957] Problem when document name contains @sign
        /// </summary>
        public string Description
        {
            get
            {
                // Ids "i1" and "r7" give "i1:r7*", which goes directly before FullGenericName in
                // the fifth field with no separator between them.
                string cmsId = FromCMS ? String.Concat(CRInstanceId, ":", CRResourceId, "*") : string.Empty;
                return String.Concat(Type.ToString(), "|", ReviewingType, "|", Reviewable, "|", Id, "|",
                                    cmsId, FullGenericName, "|", Title);

            }
            set
            {
                // The limit of 6 keeps any '|' inside the title in the last field. A string with
                // fewer than six fields is ignored entirely, and an empty field leaves its
                // property unchanged.
                string[] pdesc = value.Split(new char[] { '|' }, 6);
                if (pdesc.Length == 6)
                {
                    if (!String.IsNullOrEmpty(pdesc[0]))
                    {
                        // Enum.Parse here is case-sensitive and throws on an unknown name;
                        // Boolean.Parse below likewise throws on text other than true or false.
                        Type = (Document.Types)Enum.Parse(typeof(Document.Types), pdesc[0]);
                    }
                    if (!String.IsNullOrEmpty(pdesc[1]))
                    {
                        ReviewingType = pdesc[1];
                    }
                    if (!String.IsNullOrEmpty(pdesc[2]))
                    {
                        Reviewable = Boolean.Parse(pdesc[2]);
                    }
                    if (!String.IsNullOrEmpty(pdesc[3]))
                    {
                        Id = pdesc[3];
                    }
                    if (!String.IsNullOrEmpty(pdesc[4]))
                    {
                        if (pdesc[4].Contains("*"))
                        {
                            // The instance id is the text before the first ':', and the resource
                            // id lies between that ':' and the first '*'. The rest after '*'
                            // becomes the full name, so "i1:r7*x\a.docx" gives "i1", "r7" and
                            // "x\a.docx".
                            CRInstanceId = pdesc[4].Substring(0, pdesc[4].IndexOf(':'));
                            CRResourceId = pdesc[4].Substring(pdesc[4].IndexOf(':') + 1, pdesc[4].IndexOf('*') - pdesc[4].IndexOf(':') - 1);
                            pdesc[4] = pdesc[4].Remove(0, pdesc[4].IndexOf('*') + 1);
                        }
                        // This goes through the FullName setter, so a path without a separator
                        // throws here after the earlier fields have already been applied.
                        FullName = pdesc[4];
                    }
                    if (!String.IsNullOrEmpty(pdesc[5]))
                    {
                        Title = pdesc[5];
                    }
                }

            }
        }

        public Document()
        {
        }

        /// <summary>
        /// FullName is set first, so an unsaved or malformed context path throws before any other
        /// property is filled. Reviewable is false only when the context type is "legacy" in any
        /// letter case.
        /// </summary>
        public Document(DocumentContext docContext) : this()
        {
            // Only this constructor sets the context; the parameterless one leaves Context null.
            fContext = docContext;
            FullName = docContext.FullName;
            Id = docContext.Id;
            Title = docContext.Title;
            ReviewingType = docContext.Type;
            Reviewable = (ReviewingType.ToLower() != "legacy");
            Type = Document.Types.Primary;
            CRInstanceId = docContext.CRInstanceId;
            CRResourceId = docContext.CRResourceId;
            HaveLock = false;
        }

    }
}
