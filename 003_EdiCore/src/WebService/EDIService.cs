#pragma warning disable 1591

namespace EdiCore.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EDIServiceSoap", Namespace="http://www.comarch.com/")]
    public class EDIService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SendOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListPBOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListPBExOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListPBExAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListMBOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListMBAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceiveBinaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback RelationshipsOperationCompleted;
        
        private System.Threading.SendOrPostCallback NeedUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNotPaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveNotPaidOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendPDAOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReceivePDAOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangeDocumentStatusOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;

        public EDIService() {
            this.Url = "https://test.ediweb.eu/wsedi/services/EDIServiceSoap";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.WebRequest webRequest = base.GetWebRequest(uri);
            webRequest.Headers.Add("Content-Encoding", "gzip");
            webRequest.Headers.Add("Accept-Encoding", "gzip");
            return webRequest;
        }

        protected override System.Xml.XmlReader GetReaderForMessage(System.Web.Services.Protocols.SoapClientMessage message, int bufferSize)
        {
            System.IO.StreamReader sr = new System.IO.StreamReader(message.Stream, System.Text.Encoding.UTF8);
            System.Xml.XmlTextReader xr = new System.Xml.XmlTextReader(sr);
            xr.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            xr.XmlResolver = null;
            return xr;
        }

        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event SendCompletedEventHandler SendCompleted;
        
        /// <remarks/>
        public event SendBinaryCompletedEventHandler SendBinaryCompleted;
        
        /// <remarks/>
        public event ListPBCompletedEventHandler ListPBCompleted;
        
        /// <remarks/>
        public event ListPBExCompletedEventHandler ListPBExCompleted;
        
        /// <remarks/>
        public event ListPBExAllCompletedEventHandler ListPBExAllCompleted;
        
        /// <remarks/>
        public event ListMBCompletedEventHandler ListMBCompleted;
        
        /// <remarks/>
        public event ListMBAllCompletedEventHandler ListMBAllCompleted;
        
        /// <remarks/>
        public event ReceiveCompletedEventHandler ReceiveCompleted;
        
        /// <remarks/>
        public event ReceiveBinaryCompletedEventHandler ReceiveBinaryCompleted;
        
        /// <remarks/>
        public event RelationshipsCompletedEventHandler RelationshipsCompleted;
        
        /// <remarks/>
        public event NeedUpdateCompletedEventHandler NeedUpdateCompleted;
        
        /// <remarks/>
        public event SetNotPaidCompletedEventHandler SetNotPaidCompleted;
        
        /// <remarks/>
        public event RemoveNotPaidCompletedEventHandler RemoveNotPaidCompleted;
        
        /// <remarks/>
        public event SendPDACompletedEventHandler SendPDACompleted;
        
        /// <remarks/>
        public event ReceivePDACompletedEventHandler ReceivePDACompleted;
        
        /// <remarks/>
        public event ChangeDocumentStatusCompletedEventHandler ChangeDocumentStatusCompleted;
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/Send", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes Send(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout) {
            object[] results = this.Invoke("Send", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        ControlNumber,
                        DocumentContent,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void SendAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout) {
            this.SendAsync(Name, Password, PartnerIln, DocumentType, DocumentVersion, DocumentStandard, DocumentTest, ControlNumber, DocumentContent, Timeout, null);
        }
        
        /// <remarks/>
        public void SendAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout, object userState) {
            if ((this.SendOperationCompleted == null)) {
                this.SendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendOperationCompleted);
            }
            this.InvokeAsync("Send", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        ControlNumber,
                        DocumentContent,
                        Timeout}, this.SendOperationCompleted, userState);
        }
        
        private void OnSendOperationCompleted(object arg) {
            if ((this.SendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendCompleted(this, new SendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/SendBinary", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes SendBinary(string Name, string Password, string PartnerIln, string DocumentType, string FileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] Data) {
            object[] results = this.Invoke("SendBinary", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        FileName,
                        Data});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void SendBinaryAsync(string Name, string Password, string PartnerIln, string DocumentType, string FileName, byte[] Data) {
            this.SendBinaryAsync(Name, Password, PartnerIln, DocumentType, FileName, Data, null);
        }
        
        /// <remarks/>
        public void SendBinaryAsync(string Name, string Password, string PartnerIln, string DocumentType, string FileName, byte[] Data, object userState) {
            if ((this.SendBinaryOperationCompleted == null)) {
                this.SendBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendBinaryOperationCompleted);
            }
            this.InvokeAsync("SendBinary", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        FileName,
                        Data}, this.SendBinaryOperationCompleted, userState);
        }
        
        private void OnSendBinaryOperationCompleted(object arg) {
            if ((this.SendBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendBinaryCompleted(this, new SendBinaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ListPB", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes ListPB(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, int Timeout) {
            object[] results = this.Invoke("ListPB", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DateFrom,
                        DateTo,
                        ItemFrom,
                        ItemTo,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ListPBAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, int Timeout) {
            this.ListPBAsync(Name, Password, PartnerIln, DocumentType, DocumentVersion, DocumentStandard, DocumentTest, DateFrom, DateTo, ItemFrom, ItemTo, Timeout, null);
        }
        
        /// <remarks/>
        public void ListPBAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, int Timeout, object userState) {
            if ((this.ListPBOperationCompleted == null)) {
                this.ListPBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListPBOperationCompleted);
            }
            this.InvokeAsync("ListPB", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DateFrom,
                        DateTo,
                        ItemFrom,
                        ItemTo,
                        Timeout}, this.ListPBOperationCompleted, userState);
        }
        
        private void OnListPBOperationCompleted(object arg) {
            if ((this.ListPBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListPBCompleted(this, new ListPBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ListPBEx", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ListPBEx(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, string OrderBy, int Timeout) {
            object[] results = this.Invoke("ListPBEx", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DateFrom,
                        DateTo,
                        ItemFrom,
                        ItemTo,
                        OrderBy,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ListPBExAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, string OrderBy, int Timeout) {
            this.ListPBExAsync(Name, Password, PartnerIln, DocumentType, DocumentVersion, DocumentStandard, DocumentTest, DateFrom, DateTo, ItemFrom, ItemTo, OrderBy, Timeout, null);
        }
        
        /// <remarks/>
        public void ListPBExAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DateFrom, string DateTo, string ItemFrom, string ItemTo, string OrderBy, int Timeout, object userState) {
            if ((this.ListPBExOperationCompleted == null)) {
                this.ListPBExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListPBExOperationCompleted);
            }
            this.InvokeAsync("ListPBEx", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DateFrom,
                        DateTo,
                        ItemFrom,
                        ItemTo,
                        OrderBy,
                        Timeout}, this.ListPBExOperationCompleted, userState);
        }
        
        private void OnListPBExOperationCompleted(object arg) {
            if ((this.ListPBExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListPBExCompleted(this, new ListPBExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ListPBExAll", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ListPBExAll(string Name, string Password) {
            object[] results = this.Invoke("ListPBExAll", new object[] {
                        Name,
                        Password});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ListPBExAllAsync(string Name, string Password) {
            this.ListPBExAllAsync(Name, Password, null);
        }
        
        /// <remarks/>
        public void ListPBExAllAsync(string Name, string Password, object userState) {
            if ((this.ListPBExAllOperationCompleted == null)) {
                this.ListPBExAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListPBExAllOperationCompleted);
            }
            this.InvokeAsync("ListPBExAll", new object[] {
                        Name,
                        Password}, this.ListPBExAllOperationCompleted, userState);
        }
        
        private void OnListPBExAllOperationCompleted(object arg) {
            if ((this.ListPBExAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListPBExAllCompleted(this, new ListPBExAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ListMB", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ListMB(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DocumentStatus, int Timeout) {
            object[] results = this.Invoke("ListMB", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DocumentStatus,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ListMBAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DocumentStatus, int Timeout) {
            this.ListMBAsync(Name, Password, PartnerIln, DocumentType, DocumentVersion, DocumentStandard, DocumentTest, DocumentStatus, Timeout, null);
        }
        
        /// <remarks/>
        public void ListMBAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string DocumentStatus, int Timeout, object userState) {
            if ((this.ListMBOperationCompleted == null)) {
                this.ListMBOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListMBOperationCompleted);
            }
            this.InvokeAsync("ListMB", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        DocumentStatus,
                        Timeout}, this.ListMBOperationCompleted, userState);
        }
        
        private void OnListMBOperationCompleted(object arg) {
            if ((this.ListMBCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListMBCompleted(this, new ListMBCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ListMBAll", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ListMBAll(string Name, string Password) {
            object[] results = this.Invoke("ListMBAll", new object[] {
                        Name,
                        Password});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ListMBAllAsync(string Name, string Password) {
            this.ListMBAllAsync(Name, Password, null);
        }
        
        /// <remarks/>
        public void ListMBAllAsync(string Name, string Password, object userState) {
            if ((this.ListMBAllOperationCompleted == null)) {
                this.ListMBAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListMBAllOperationCompleted);
            }
            this.InvokeAsync("ListMBAll", new object[] {
                        Name,
                        Password}, this.ListMBAllOperationCompleted, userState);
        }
        
        private void OnListMBAllOperationCompleted(object arg) {
            if ((this.ListMBAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListMBAllCompleted(this, new ListMBAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/Receive", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes Receive(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout) {
            object[] results = this.Invoke("Receive", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId,
                        DocumentStandard,
                        ChangeDocumentStatus,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ReceiveAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout) {
            this.ReceiveAsync(Name, Password, PartnerIln, DocumentType, TrackingId, DocumentStandard, ChangeDocumentStatus, Timeout, null);
        }
        
        /// <remarks/>
        public void ReceiveAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout, object userState) {
            if ((this.ReceiveOperationCompleted == null)) {
                this.ReceiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveOperationCompleted);
            }
            this.InvokeAsync("Receive", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId,
                        DocumentStandard,
                        ChangeDocumentStatus,
                        Timeout}, this.ReceiveOperationCompleted, userState);
        }
        
        private void OnReceiveOperationCompleted(object arg) {
            if ((this.ReceiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceiveCompleted(this, new ReceiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ReceiveBinary", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EdiFileData ReceiveBinary(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId) {
            object[] results = this.Invoke("ReceiveBinary", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId});
            return ((EdiFileData)(results[0]));
        }
        
        /// <remarks/>
        public void ReceiveBinaryAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId) {
            this.ReceiveBinaryAsync(Name, Password, PartnerIln, DocumentType, TrackingId, null);
        }
        
        /// <remarks/>
        public void ReceiveBinaryAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, object userState) {
            if ((this.ReceiveBinaryOperationCompleted == null)) {
                this.ReceiveBinaryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceiveBinaryOperationCompleted);
            }
            this.InvokeAsync("ReceiveBinary", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId}, this.ReceiveBinaryOperationCompleted, userState);
        }
        
        private void OnReceiveBinaryOperationCompleted(object arg) {
            if ((this.ReceiveBinaryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceiveBinaryCompleted(this, new ReceiveBinaryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/Relationships", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes Relationships(string Name, string Password, int Timeout) {
            object[] results = this.Invoke("Relationships", new object[] {
                        Name,
                        Password,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void RelationshipsAsync(string Name, string Password, int Timeout) {
            this.RelationshipsAsync(Name, Password, Timeout, null);
        }
        
        /// <remarks/>
        public void RelationshipsAsync(string Name, string Password, int Timeout, object userState) {
            if ((this.RelationshipsOperationCompleted == null)) {
                this.RelationshipsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRelationshipsOperationCompleted);
            }
            this.InvokeAsync("Relationships", new object[] {
                        Name,
                        Password,
                        Timeout}, this.RelationshipsOperationCompleted, userState);
        }
        
        private void OnRelationshipsOperationCompleted(object arg) {
            if ((this.RelationshipsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RelationshipsCompleted(this, new RelationshipsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/NeedUpdate", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes NeedUpdate(string Name, string Password, int Timeout) {
            object[] results = this.Invoke("NeedUpdate", new object[] {
                        Name,
                        Password,
                        Timeout});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void NeedUpdateAsync(string Name, string Password, int Timeout) {
            this.NeedUpdateAsync(Name, Password, Timeout, null);
        }
        
        /// <remarks/>
        public void NeedUpdateAsync(string Name, string Password, int Timeout, object userState) {
            if ((this.NeedUpdateOperationCompleted == null)) {
                this.NeedUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNeedUpdateOperationCompleted);
            }
            this.InvokeAsync("NeedUpdate", new object[] {
                        Name,
                        Password,
                        Timeout}, this.NeedUpdateOperationCompleted, userState);
        }
        
        private void OnNeedUpdateOperationCompleted(object arg) {
            if ((this.NeedUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NeedUpdateCompleted(this, new NeedUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/SetNotPaid", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes SetNotPaid(string Name, string Password, string Iln, string Minutes) {
            object[] results = this.Invoke("SetNotPaid", new object[] {
                        Name,
                        Password,
                        Iln,
                        Minutes});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void SetNotPaidAsync(string Name, string Password, string Iln, string Minutes) {
            this.SetNotPaidAsync(Name, Password, Iln, Minutes, null);
        }
        
        /// <remarks/>
        public void SetNotPaidAsync(string Name, string Password, string Iln, string Minutes, object userState) {
            if ((this.SetNotPaidOperationCompleted == null)) {
                this.SetNotPaidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNotPaidOperationCompleted);
            }
            this.InvokeAsync("SetNotPaid", new object[] {
                        Name,
                        Password,
                        Iln,
                        Minutes}, this.SetNotPaidOperationCompleted, userState);
        }
        
        private void OnSetNotPaidOperationCompleted(object arg) {
            if ((this.SetNotPaidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNotPaidCompleted(this, new SetNotPaidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/RemoveNotPaid", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes RemoveNotPaid(string Name, string Password, string Iln) {
            object[] results = this.Invoke("RemoveNotPaid", new object[] {
                        Name,
                        Password,
                        Iln});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void RemoveNotPaidAsync(string Name, string Password, string Iln) {
            this.RemoveNotPaidAsync(Name, Password, Iln, null);
        }
        
        /// <remarks/>
        public void RemoveNotPaidAsync(string Name, string Password, string Iln, object userState) {
            if ((this.RemoveNotPaidOperationCompleted == null)) {
                this.RemoveNotPaidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveNotPaidOperationCompleted);
            }
            this.InvokeAsync("RemoveNotPaid", new object[] {
                        Name,
                        Password,
                        Iln}, this.RemoveNotPaidOperationCompleted, userState);
        }
        
        private void OnRemoveNotPaidOperationCompleted(object arg) {
            if ((this.RemoveNotPaidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveNotPaidCompleted(this, new RemoveNotPaidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/SendPDA", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RetRes SendPDA(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout, [System.Xml.Serialization.XmlIgnoreAttribute()] bool TimeoutSpecified, [DefaultValueAttribute("I")] string CreationType, string HardwareID) {
            object[] results = this.Invoke("SendPDA", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        ControlNumber,
                        DocumentContent,
                        Timeout,
                        TimeoutSpecified,
                        CreationType,
                        HardwareID});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void SendPDAAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout, bool TimeoutSpecified, string CreationType, string HardwareID) {
            this.SendPDAAsync(Name, Password, PartnerIln, DocumentType, DocumentVersion, DocumentStandard, DocumentTest, ControlNumber, DocumentContent, Timeout, TimeoutSpecified, CreationType, HardwareID, null);
        }
        
        /// <remarks/>
        public void SendPDAAsync(string Name, string Password, string PartnerIln, string DocumentType, string DocumentVersion, string DocumentStandard, string DocumentTest, string ControlNumber, string DocumentContent, int Timeout, bool TimeoutSpecified, string CreationType, string HardwareID, object userState) {
            if ((this.SendPDAOperationCompleted == null)) {
                this.SendPDAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendPDAOperationCompleted);
            }
            this.InvokeAsync("SendPDA", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        DocumentVersion,
                        DocumentStandard,
                        DocumentTest,
                        ControlNumber,
                        DocumentContent,
                        Timeout,
                        TimeoutSpecified,
                        CreationType,
                        HardwareID}, this.SendPDAOperationCompleted, userState);
        }
        
        private void OnSendPDAOperationCompleted(object arg) {
            if ((this.SendPDACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendPDACompleted(this, new SendPDACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ReceivePDA", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ReceivePDA(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout, string HardwareID, System.DateTime LastUpdateDateTime) {
            object[] results = this.Invoke("ReceivePDA", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId,
                        DocumentStandard,
                        ChangeDocumentStatus,
                        Timeout,
                        HardwareID,
                        LastUpdateDateTime});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ReceivePDAAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout, string HardwareID, System.DateTime LastUpdateDateTime) {
            this.ReceivePDAAsync(Name, Password, PartnerIln, DocumentType, TrackingId, DocumentStandard, ChangeDocumentStatus, Timeout, HardwareID, LastUpdateDateTime, null);
        }
        
        /// <remarks/>
        public void ReceivePDAAsync(string Name, string Password, string PartnerIln, string DocumentType, string TrackingId, string DocumentStandard, string ChangeDocumentStatus, int Timeout, string HardwareID, System.DateTime LastUpdateDateTime, object userState) {
            if ((this.ReceivePDAOperationCompleted == null)) {
                this.ReceivePDAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReceivePDAOperationCompleted);
            }
            this.InvokeAsync("ReceivePDA", new object[] {
                        Name,
                        Password,
                        PartnerIln,
                        DocumentType,
                        TrackingId,
                        DocumentStandard,
                        ChangeDocumentStatus,
                        Timeout,
                        HardwareID,
                        LastUpdateDateTime}, this.ReceivePDAOperationCompleted, userState);
        }
        
        private void OnReceivePDAOperationCompleted(object arg) {
            if ((this.ReceivePDACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReceivePDACompleted(this, new ReceivePDACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.comarch.com/ChangeDocumentStatus", RequestNamespace="http://www.comarch.com/", ResponseNamespace="http://www.comarch.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [EdiCore.Compression.GZipSoapExtensionAttribute()]
        public RetRes ChangeDocumentStatus(string Name, string Password, string TrackingId, string Status) {
            object[] results = this.Invoke("ChangeDocumentStatus", new object[] {
                        Name,
                        Password,
                        TrackingId,
                        Status});
            return ((RetRes)(results[0]));
        }
        
        /// <remarks/>
        public void ChangeDocumentStatusAsync(string Name, string Password, string TrackingId, string Status) {
            this.ChangeDocumentStatusAsync(Name, Password, TrackingId, Status, null);
        }
        
        /// <remarks/>
        public void ChangeDocumentStatusAsync(string Name, string Password, string TrackingId, string Status, object userState) {
            if ((this.ChangeDocumentStatusOperationCompleted == null)) {
                this.ChangeDocumentStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChangeDocumentStatusOperationCompleted);
            }
            this.InvokeAsync("ChangeDocumentStatus", new object[] {
                        Name,
                        Password,
                        TrackingId,
                        Status}, this.ChangeDocumentStatusOperationCompleted, userState);
        }
        
        private void OnChangeDocumentStatusOperationCompleted(object arg) {
            if ((this.ChangeDocumentStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ChangeDocumentStatusCompleted(this, new ChangeDocumentStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
