/*
 * Wraps a context object whose type is known only at run time. The constructor reads its document
 * fields once, through late-bound reflection calls by method name, and caches them as read-only
 * strings. The raw object stays available through Object for callers that must pass it on.
 */
using System.Reflection;
using JALBENO.Common;

namespace JALBENO.Connector
{
    public class DocumentContext
	{
        private object fContext = null;

        private string fFullName = string.Empty;
        public string FullName
        {
            get { return fFullName; }
        }


        private string fId = string.Empty;
        public string Id
        {
            get { return fId; }
        }


        private string fType = string.Empty;
        public string Type
        {
            get { return fType; }
        }


        private string fTitle = string.Empty;
        public string Title
        {
            get { return fTitle; }
        }


        private string fCRInstanceId = string.Empty;
        public string CRInstanceId
        {
            get { return fCRInstanceId; }
        }


        private string fCRResourceId = string.Empty;
        public string CRResourceId
        {
            get { return fCRResourceId; }
        }


        public object Object
        {
            get { return fContext; }
        }


        /// <summary>
        /// A null input is rejected with connector error -6010 before any reflection runs. Each
        /// getter is invoked by name with no arguments. If the object lacks one, InvokeMember
        /// throws and construction stops, so a context is never left half filled.
        /// </summary>
        public DocumentContext(object contextObj)
		{
            if (contextObj == null)
            {
                throw new ConnectorException(-6010, "Context object is null");
            }

            fContext = contextObj;

            var contextType = fContext.GetType();

            // Results are cast to string, so a getter that returns some other non-null type throws
            // here, while a null result just leaves the field null.
            fId = (string)contextType.InvokeMember("getDocId",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null);

            fTitle = (string)contextType.InvokeMember("getDocTitle",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null);
            
            fFullName = (string)contextType.InvokeMember("getFullName",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null);

            fType = (string)contextType.InvokeMember("getReviewingType",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null);

            // Unlike the other fields, this result is converted with ToString rather than cast, so
            // a non-string id is accepted, but a null return throws here.
            fCRInstanceId = contextType.InvokeMember("getCRInstanceId",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null).ToString();

            fCRResourceId = (string)contextType.InvokeMember("getCRResourceId",
                BindingFlags.Default | BindingFlags.InvokeMethod,
                null, fContext, null);
        }
    }
}
