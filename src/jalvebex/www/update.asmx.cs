/*
 * Client for a SOAP service with a single operation, currentVersion, which takes no arguments and
 * returns a string. The operation can be called synchronously, or asynchronously through the
 * BegincurrentVersion and EndcurrentVersion pair; both routes go through the
 * SoapHttpClientProtocol base class.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

namespace JalveBex.jalvebex.www {
    [System.Web.Services.WebServiceBindingAttribute(Name="updateSoap", Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class update : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public update() {
            this.Url = "http://updates.example/ws/update.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/currentVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string currentVersion() {
            // Invoke sends an empty argument array and returns the response values; the version
            // string is the first element.
            object[] results = this.Invoke("currentVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegincurrentVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("currentVersion", new object[0], callback, asyncState);
        }
        
        public string EndcurrentVersion(System.IAsyncResult asyncResult) {
            // Pass the IAsyncResult returned by BegincurrentVersion; EndInvoke waits for that call
            // to finish before its results are read.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
