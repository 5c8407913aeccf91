namespace JALBENO.ReviewerWS {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReviewerSOAPServiceSoapBinding", Namespace="urn:ReviewerSOAPService")]
    public partial class ReviewerSOAPService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ReviewerSOAPService() {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string login(string username, string password) {
            object[] results = this.Invoke("login", new object[] {
                        username,
                        password});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalProjectInfo[] getProjectInfosByExternalId(string username, string authId, string externalId) {
            object[] results = this.Invoke("getProjectInfosByExternalId", new object[] {
                        username,
                        authId,
                        externalId});
            return ((ExternalProjectInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string createProject(string username, string authId, string name) {
            object[] results = this.Invoke("createProject", new object[] {
                        username,
                        authId,
                        name});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalProjectInfo getProjectInfo(string username, string authId, string projectURL, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified) {
            object[] results = this.Invoke("getProjectInfo", new object[] {
                        username,
                        authId,
                        projectURL,
                        cycle,
                        cycleSpecified});
            return ((ExternalProjectInfo)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateProject(string projectURL, string username, string authId, string name, string instructions, string dueDate, string dueTime, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("updateProject", new object[] {
                        projectURL,
                        username,
                        authId,
                        name,
                        instructions,
                        dueDate,
                        dueTime});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void updateProjectWithTimezone(string projectURL, string username, string authId, string name, string instructions, string dueDate, string dueTime, string timeZone, bool convertToUTC, [System.Xml.Serialization.XmlIgnoreAttribute()] bool convertToUTCSpecified, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("updateProjectWithTimezone", new object[] {
                        projectURL,
                        username,
                        authId,
                        name,
                        instructions,
                        dueDate,
                        dueTime,
                        timeZone,
                        convertToUTC,
                        convertToUTCSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalAssignmentInfo[] getAssignments(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified) {
            object[] results = this.Invoke("getAssignments", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified});
            return ((ExternalAssignmentInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void removeAssignment(string projectURL, string username, string authId, string entityId, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("removeAssignment", new object[] {
                        projectURL,
                        username,
                        authId,
                        entityId});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void addAssignment(string projectURL, string username, string authId, string entityId, string assignedBy, string role, string type, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("addAssignment", new object[] {
                        projectURL,
                        username,
                        authId,
                        entityId,
                        assignedBy,
                        role,
                        type});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public UploadResult uploadXMLDocument(string projectURL, string username, string authId, string documentURL, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, string fileName) {
            object[] results = this.Invoke("uploadXMLDocument", new object[] {
                        projectURL,
                        username,
                        authId,
                        documentURL,
                        content,
                        fileName});
            return ((UploadResult)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setDocumentTitle(string projectURL, string username, string authId, string documentURL, string title, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("setDocumentTitle", new object[] {
                        projectURL,
                        username,
                        authId,
                        documentURL,
                        title});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void releaseProject(string projectURL, string username, string authId, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("releaseProject", new object[] {
                        projectURL,
                        username,
                        authId});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ReviewerUser[] getUsers(string username, string authId, string filter, string status) {
            object[] results = this.Invoke("getUsers", new object[] {
                        username,
                        authId,
                        filter,
                        status});
            return ((ReviewerUser[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void setProjectExternalId(string username, string authId, string projectURL, string externalId, int role, [System.Xml.Serialization.XmlIgnoreAttribute()] bool roleSpecified, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("setProjectExternalId", new object[] {
                        username,
                        authId,
                        projectURL,
                        externalId,
                        role,
                        roleSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getLoggedInProjectURL(string username, string authId, string projectURL) {
            object[] results = this.Invoke("getLoggedInProjectURL", new object[] {
                        username,
                        authId,
                        projectURL});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalProjectInfo[] getOwnerProjectInfos(string username, string authId) {
            object[] results = this.Invoke("getOwnerProjectInfos", new object[] {
                        username,
                        authId});
            return ((ExternalProjectInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void proceedNextCycle(string projectURL, string username, string authId, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("proceedNextCycle", new object[] {
                        projectURL,
                        username,
                        authId});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", DataType="base64Binary")]
        public byte[] exportProjectPackage(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified) {
            object[] results = this.Invoke("exportProjectPackage", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified});
            return ((byte[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalDocumentInfo[] getDocumentOrder(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified) {
            object[] results = this.Invoke("getDocumentOrder", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified});
            return ((ExternalDocumentInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public AttachmentInfo[] getProjectCycleAttachmentInfo(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified) {
            object[] results = this.Invoke("getProjectCycleAttachmentInfo", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified});
            return ((AttachmentInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void resumeProject(string projectURL, string username, string authId, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("resumeProject", new object[] {
                        projectURL,
                        username,
                        authId});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalProjectInfo[] getOwnerProjectInfosOmitExternalId(string username, string authId, string externalId) {
            object[] results = this.Invoke("getOwnerProjectInfosOmitExternalId", new object[] {
                        username,
                        authId,
                        externalId});
            return ((ExternalProjectInfo[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void uploadBinaryFile(string projectURL, string username, string authId, string documentURL, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, string uploadName, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("uploadBinaryFile", new object[] {
                        projectURL,
                        username,
                        authId,
                        documentURL,
                        content,
                        uploadName});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void processUploadedDraft(string projectURL, string username, string authId, string draftURL) {
            this.Invoke("processUploadedDraft", new object[] {
                        projectURL,
                        username,
                        authId,
                        draftURL});
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string attachFileToProjectCycle(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] content, string name, string description, string role) {
            object[] results = this.Invoke("attachFileToProjectCycle", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified,
                        content,
                        name,
                        description,
                        role});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getManifest(string projectURL, string username, string authId, string serverURL, string urlPrefix) {
            object[] results = this.Invoke("getManifest", new object[] {
                        projectURL,
                        username,
                        authId,
                        serverURL,
                        urlPrefix});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void endProject(string projectURL, string username, string authId, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("endProject", new object[] {
                        projectURL,
                        username,
                        authId});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", DataType="base64Binary")]
        public byte[] getAttachment(string projectURL, string username, string authId, string attachmentURL) {
            object[] results = this.Invoke("getAttachment", new object[] {
                        projectURL,
                        username,
                        authId,
                        attachmentURL});
            return ((byte[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ExternalProjectTrace[] getExternalProjectTracesForProject(string username, string authId, string projectURL) {
            object[] results = this.Invoke("getExternalProjectTracesForProject", new object[] {
                        username,
                        authId,
                        projectURL});
            return ((ExternalProjectTrace[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void getExternalIdRecordStatus(string username, string authId, string externalId, [System.Xml.Serialization.XmlElementAttribute("return")] out int status, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool statusSpecified) {
            object[] results = this.Invoke("getExternalIdRecordStatus", new object[] {
                        username,
                        authId,
                        externalId});
            status = ((int)(results[0]));
            statusSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void removeDocument(string projectURL, string username, string authId, string documentURL, string draftURL, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("removeDocument", new object[] {
                        projectURL,
                        username,
                        authId,
                        documentURL,
                        draftURL});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void detachAttachment(string projectURL, string username, string authId, string attachmentURL, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("detachAttachment", new object[] {
                        projectURL,
                        username,
                        authId,
                        attachmentURL});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void detachCycleAttachments(string projectURL, string username, string authId, int cycle, [System.Xml.Serialization.XmlIgnoreAttribute()] bool cycleSpecified, [System.Xml.Serialization.XmlElementAttribute("return")] out bool @return, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("detachCycleAttachments", new object[] {
                        projectURL,
                        username,
                        authId,
                        cycle,
                        cycleSpecified});
            @return = ((bool)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string[] getExistingUserGroups(string username, string authId, bool activeOnly, [System.Xml.Serialization.XmlIgnoreAttribute()] bool activeOnlySpecified) {
            object[] results = this.Invoke("getExistingUserGroups", new object[] {
                        username,
                        authId,
                        activeOnly,
                        activeOnlySpecified});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string[] getUserGroupMembers(string username, string authId, string groupId) {
            object[] results = this.Invoke("getUserGroupMembers", new object[] {
                        username,
                        authId,
                        groupId});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string[] getUserGroupEnrollment(string username, string authId, string userId, bool activeOnly, [System.Xml.Serialization.XmlIgnoreAttribute()] bool activeOnlySpecified) {
            object[] results = this.Invoke("getUserGroupEnrollment", new object[] {
                        username,
                        authId,
                        userId,
                        activeOnly,
                        activeOnlySpecified});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string[] getLatestCycleGroupMembers(string username, string authId, string projectURL, string groupId) {
            object[] results = this.Invoke("getLatestCycleGroupMembers", new object[] {
                        username,
                        authId,
                        projectURL,
                        groupId});
            return ((string[])(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:ReviewerSOAPService", ResponseNamespace="urn:ReviewerSOAPService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public string getGroupDescription(string username, string authId, string groupId) {
            object[] results = this.Invoke("getGroupDescription", new object[] {
                        username,
                        authId,
                        groupId});
            return ((string)(results[0]));
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class ExternalProjectInfo {

        private int completedReviewsField;

        private bool completedReviewsFieldSpecified;

        private int cycleNumberField;

        private bool cycleNumberFieldSpecified;

        private int cycleStateField;

        private bool cycleStateFieldSpecified;

        private System.Nullable<System.DateTime> dueDateField;

        private string externalIdRoleField;

        private string firstPrimaryExternalIdField;

        private bool ownerField;

        private bool ownerFieldSpecified;

        private string projectURLField;

        private string reviewerMessageField;

        private string titleField;

        private int totalDocumentsField;

        private bool totalDocumentsFieldSpecified;

        private int totalImportedDocumentsField;

        private bool totalImportedDocumentsFieldSpecified;

        public int completedReviews {
            get {
                return this.completedReviewsField;
            }
            set {
                this.completedReviewsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool completedReviewsSpecified {
            get {
                return this.completedReviewsFieldSpecified;
            }
            set {
                this.completedReviewsFieldSpecified = value;
            }
        }

        public int cycleNumber {
            get {
                return this.cycleNumberField;
            }
            set {
                this.cycleNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cycleNumberSpecified {
            get {
                return this.cycleNumberFieldSpecified;
            }
            set {
                this.cycleNumberFieldSpecified = value;
            }
        }

        public int cycleState {
            get {
                return this.cycleStateField;
            }
            set {
                this.cycleStateField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cycleStateSpecified {
            get {
                return this.cycleStateFieldSpecified;
            }
            set {
                this.cycleStateFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
            }
        }

        public string externalIdRole {
            get {
                return this.externalIdRoleField;
            }
            set {
                this.externalIdRoleField = value;
            }
        }

        public string firstPrimaryExternalId {
            get {
                return this.firstPrimaryExternalIdField;
            }
            set {
                this.firstPrimaryExternalIdField = value;
            }
        }

        public bool owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ownerSpecified {
            get {
                return this.ownerFieldSpecified;
            }
            set {
                this.ownerFieldSpecified = value;
            }
        }

        public string projectURL {
            get {
                return this.projectURLField;
            }
            set {
                this.projectURLField = value;
            }
        }

        public string reviewerMessage {
            get {
                return this.reviewerMessageField;
            }
            set {
                this.reviewerMessageField = value;
            }
        }

        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        public int totalDocuments {
            get {
                return this.totalDocumentsField;
            }
            set {
                this.totalDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalDocumentsSpecified {
            get {
                return this.totalDocumentsFieldSpecified;
            }
            set {
                this.totalDocumentsFieldSpecified = value;
            }
        }

        public int totalImportedDocuments {
            get {
                return this.totalImportedDocumentsField;
            }
            set {
                this.totalImportedDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalImportedDocumentsSpecified {
            get {
                return this.totalImportedDocumentsFieldSpecified;
            }
            set {
                this.totalImportedDocumentsFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class ExternalAssignmentInfo {

        private string assignedByField;

        private long assignmentDateField;

        private bool groupField;

        private bool groupFieldSpecified;

        private string roleField;

        private string typeField;

        private string userIDField;

        public string assignedBy {
            get {
                return this.assignedByField;
            }
            set {
                this.assignedByField = value;
            }
        }

        public long assignmentDate {
            get {
                return this.assignmentDateField;
            }
            set {
                this.assignmentDateField = value;
            }
        }

        public bool group {
            get {
                return this.groupField;
            }
            set {
                this.groupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupSpecified {
            get {
                return this.groupFieldSpecified;
            }
            set {
                this.groupFieldSpecified = value;
            }
        }

        public string role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }

        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }

        public string userID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class UploadResult {

        private string draftIDField;

        private int resultValueField;

        private bool resultValueFieldSpecified;

        private string xmlDocumentField;

        public string draftID {
            get {
                return this.draftIDField;
            }
            set {
                this.draftIDField = value;
            }
        }

        public int resultValue {
            get {
                return this.resultValueField;
            }
            set {
                this.resultValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resultValueSpecified {
            get {
                return this.resultValueFieldSpecified;
            }
            set {
                this.resultValueFieldSpecified = value;
            }
        }

        public string xmlDocument {
            get {
                return this.xmlDocumentField;
            }
            set {
                this.xmlDocumentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class ReviewerUser {

        private string descriptionField;

        private string emailField;

        private string firstNameField;

        private string lastNameField;

        private string roleidField;

        private string usernameField;

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }

        public string firstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }

        public string lastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }

        public string roleid {
            get {
                return this.roleidField;
            }
            set {
                this.roleidField = value;
            }
        }

        public string username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class ExternalDocumentInfo {

        private string documentURLField;

        private string titleField;

        public string documentURL {
            get {
                return this.documentURLField;
            }
            set {
                this.documentURLField = value;
            }
        }

        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class AttachmentInfo {

        private string descriptionField;

        private string filenameField;

        private string locationField;

        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }

        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReviewerSOAPService:types")]
    public partial class ExternalProjectTrace {

        private int aSSOCIATED_ID_ROLEField;

        private bool aSSOCIATED_ID_ROLEFieldSpecified;

        private string externalIdField;

        private int pRIMARY_ID_ROLEField;

        private bool pRIMARY_ID_ROLEFieldSpecified;

        private int roleField;

        private bool roleFieldSpecified;

        public int aSSOCIATED_ID_ROLE {
            get {
                return this.aSSOCIATED_ID_ROLEField;
            }
            set {
                this.aSSOCIATED_ID_ROLEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool aSSOCIATED_ID_ROLESpecified {
            get {
                return this.aSSOCIATED_ID_ROLEFieldSpecified;
            }
            set {
                this.aSSOCIATED_ID_ROLEFieldSpecified = value;
            }
        }

        public string externalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }

        public int pRIMARY_ID_ROLE {
            get {
                return this.pRIMARY_ID_ROLEField;
            }
            set {
                this.pRIMARY_ID_ROLEField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pRIMARY_ID_ROLESpecified {
            get {
                return this.pRIMARY_ID_ROLEFieldSpecified;
            }
            set {
                this.pRIMARY_ID_ROLEFieldSpecified = value;
            }
        }

        public int role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool roleSpecified {
            get {
                return this.roleFieldSpecified;
            }
            set {
                this.roleFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addAssignmentCompletedEventHandler(object sender, addAssignmentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void addUserGroupCompletedEventHandler(object sender, addUserGroupCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void editUserGroupCompletedEventHandler(object sender, editUserGroupCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void setUserGroupMembersCompletedEventHandler(object sender, setUserGroupMembersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getUserGroupMembersCompletedEventHandler(object sender, getUserGroupMembersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAllExistingUserGroupsCompletedEventHandler(object sender, getAllExistingUserGroupsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExistingUserGroupsCompletedEventHandler(object sender, getExistingUserGroupsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getGroupDescriptionCompletedEventHandler(object sender, getGroupDescriptionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAllExistingUserGroupsMembersCompletedEventHandler(object sender, getAllExistingUserGroupsMembersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExistingUserGroupsMembersCompletedEventHandler(object sender, getExistingUserGroupsMembersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getProjectInfoCompletedEventHandler(object sender, getProjectInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLatestProjectInfoCompletedEventHandler(object sender, getLatestProjectInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void attachFileToDocumentCompletedEventHandler(object sender, attachFileToDocumentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getDraftAttachmentInfoCompletedEventHandler(object sender, getDraftAttachmentInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getDocumentAttachmentInfoCompletedEventHandler(object sender, getDocumentAttachmentInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void attachFileToProjectCycleCompletedEventHandler(object sender, attachFileToProjectCycleCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getProjectCycleAttachmentInfoCompletedEventHandler(object sender, getProjectCycleAttachmentInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void detachAttachmentCompletedEventHandler(object sender, detachAttachmentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void detachCycleAttachmentsCompletedEventHandler(object sender, detachCycleAttachmentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLatestCycleGroupMembersCompletedEventHandler(object sender, getLatestCycleGroupMembersCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void createProjectCompletedEventHandler(object sender, createProjectCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getOwnerProjectInfosOmitExternalIdCompletedEventHandler(object sender, getOwnerProjectInfosOmitExternalIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getProjectInfosByExternalIdCompletedEventHandler(object sender, getProjectInfosByExternalIdCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getOwnerProjectInfosCompletedEventHandler(object sender, getOwnerProjectInfosCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExternalDocumentTracesCompletedEventHandler(object sender, getExternalDocumentTracesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExternalProjectTracesCompletedEventHandler(object sender, getExternalProjectTracesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExternalProjectTracesForProjectCompletedEventHandler(object sender, getExternalProjectTracesForProjectCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getExternalIdRecordStatusCompletedEventHandler(object sender, getExternalIdRecordStatusCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAttachmentCompletedEventHandler(object sender, getAttachmentCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getAssignmentsCompletedEventHandler(object sender, getAssignmentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void endProjectCompletedEventHandler(object sender, endProjectCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getDocumentOrderCompletedEventHandler(object sender, getDocumentOrderCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getLoggedInProjectURLCompletedEventHandler(object sender, getLoggedInProjectURLCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void getManifestCompletedEventHandler(object sender, getManifestCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void exportProjectPackageCompletedEventHandler(object sender, exportProjectPackageCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class setUserGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal setUserGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getDraftAttachmentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getDraftAttachmentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AttachmentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AttachmentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class attachFileToProjectCycleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal attachFileToProjectCycleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getUserGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getUserGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getLoggedInProjectURLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getLoggedInProjectURLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addAssignmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal addAssignmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class addUserGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal addUserGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class editUserGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal editUserGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAllExistingUserGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAllExistingUserGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExistingUserGroupsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExistingUserGroupsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getGroupDescriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getGroupDescriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAllExistingUserGroupsMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAllExistingUserGroupsMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExistingUserGroupsMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExistingUserGroupsMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getProjectInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getProjectInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectInfo)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getLatestProjectInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getLatestProjectInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectInfo)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class attachFileToDocumentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal attachFileToDocumentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getDocumentAttachmentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getDocumentAttachmentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AttachmentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AttachmentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getProjectCycleAttachmentInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getProjectCycleAttachmentInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public AttachmentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AttachmentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class detachAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal detachAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class detachCycleAttachmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal detachCycleAttachmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getLatestCycleGroupMembersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getLatestCycleGroupMembersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class createProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal createProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getOwnerProjectInfosOmitExternalIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getOwnerProjectInfosOmitExternalIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getProjectInfosByExternalIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getProjectInfosByExternalIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getOwnerProjectInfosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getOwnerProjectInfosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExternalDocumentTracesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExternalDocumentTracesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalDocumentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalDocumentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExternalProjectTracesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExternalProjectTracesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectTrace[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectTrace[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExternalProjectTracesForProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExternalProjectTracesForProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalProjectTrace[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalProjectTrace[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getExternalIdRecordStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getExternalIdRecordStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public int status {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }

        public bool statusSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getAssignmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getAssignmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalAssignmentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalAssignmentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class endProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal endProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool @return {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }

        public bool returnSpecified {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getDocumentOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getDocumentOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public ExternalDocumentInfo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ExternalDocumentInfo[])(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class getManifestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal getManifestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class exportProjectPackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal exportProjectPackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}
