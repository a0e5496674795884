/*
 * Carries data between this program and its print-server XML web service. Request types
 * (RequestParam, PickupRequestParam, SnifStoreRequestParam) hold the values a call sends. Response
 * and the code-and-name types StoreCompany, SnifCompany, Company and Worker hold what replies
 * bring back, mapped by XmlSerializer through their public properties. For each operation, a
 * delegate and an AsyncCompletedEventArgs subclass carry the finished call to its handler: the
 * subclass keeps the raw result array, and its Result property first rethrows any error or
 * cancellation, then returns element 0 cast to the operation's type. Worker items fill the
 * ChooseWorkers check list, shown by FullNm and saved by C.
 */
namespace FenteDor.PrintServerWS {
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class BaseParam {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DocParam {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RequestParam {
        
        /// <summary>
        /// The serializer reads and writes the public properties below, not these private fields,
        /// so element names on the wire follow the property names; renaming a field alone changes
        /// nothing that is sent.
        /// </summary>
        private int lkField;
        
        /// <summary>
        /// Every int member here is sent even when it was never assigned, as 0, because an int has
        /// no null state that would let the serializer skip it.
        /// </summary>
        private int companyField;
        
        /// <summary>
        /// Snif, Store and Company are independent values; nothing in this type checks that they
        /// fit together, so the server receives whatever combination the caller set.
        /// </summary>
        private int snifField;
        
        private int storeField;
        
        /// <summary>
        /// The one reference-typed member: it stays null until assigned, and with default settings
        /// the serializer leaves out the element for a null string instead of sending an empty one.
        /// </summary>
        private string odbcField;
        
        /// <summary>
        /// An int rather than a bool, so any number the caller stores, not only 0 and 1, is passed
        /// through unchanged.
        /// </summary>
        private int swSQLField;
        
        /// <summary>
        /// Present here and in PickupRequestParam but absent from SnifStoreRequestParam, so code
        /// that fills several request types from one source has to skip it for that type.
        /// </summary>
        private int macCField;
        
        /// <remarks/>
        public int Lk {
            // The getter and setter only read and write the backing field, so the value set is
            // exactly the value the serializer sends.
            get {
                return this.lkField;
            }
            // No range check: zero and negative values are accepted and stored as they are.
            set {
                this.lkField = value;
            }
        }
        
        /// <remarks/>
        public int Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public int Snif {
            get {
                return this.snifField;
            }
            set {
                this.snifField = value;
            }
        }
        
        /// <remarks/>
        public int Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public string Odbc {
            get {
                return this.odbcField;
            }
            // Assigning an empty string, unlike leaving null, makes the serializer write an empty
            // element, so the two cases differ in the request.
            set {
                this.odbcField = value;
            }
        }
        
        /// <remarks/>
        public int SwSQL {
            get {
                return this.swSQLField;
            }
            set {
                this.swSQLField = value;
            }
        }
        
        /// <remarks/>
        public int MacC {
            get {
                return this.macCField;
            }
            set {
                this.macCField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PickupRequestParam {
        
        /// <summary>
        /// Declared with the same seven members, names and types as RequestParam, but as a separate
        /// class, so getting one of these from a filled RequestParam means copying each member
        /// across.
        /// </summary>
        private int lkField;
        
        /// <summary>
        /// Company, Snif and Store default the same way as in RequestParam: a member left
        /// unassigned is sent as 0.
        /// </summary>
        private int companyField;
        
        private int snifField;
        
        private int storeField;
        
        /// <summary>
        /// Null by default and then left out of the request, as in RequestParam; an empty string is
        /// sent as an empty element.
        /// </summary>
        private string odbcField;
        
        private int swSQLField;
        
        /// <summary>
        /// The member that SnifStoreRequestParam lacks; forgetting to set it here sends 0.
        /// </summary>
        private int macCField;
        
        /// <remarks/>
        public int Lk {
            get {
                return this.lkField;
            }
            // As with every setter in this file, the value is stored unchecked.
            set {
                this.lkField = value;
            }
        }
        
        /// <remarks/>
        public int Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public int Snif {
            get {
                return this.snifField;
            }
            set {
                this.snifField = value;
            }
        }
        
        /// <remarks/>
        public int Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public string Odbc {
            get {
                return this.odbcField;
            }
            set {
                this.odbcField = value;
            }
        }
        
        /// <remarks/>
        public int SwSQL {
            get {
                return this.swSQLField;
            }
            set {
                this.swSQLField = value;
            }
        }
        
        /// <remarks/>
        public int MacC {
            get {
                return this.macCField;
            }
            set {
                this.macCField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SnifStoreRequestParam {
        
        /// <summary>
        /// Six members: the RequestParam set without MacC, so the serializer writes the same
        /// elements minus MacC.
        /// </summary>
        private int lkField;
        
        private int companyField;
        
        private int snifField;
        
        private int storeField;
        
        /// <summary>
        /// Behaves as Odbc does in the other two request types: null is left out and an empty
        /// string goes out as an empty element.
        /// </summary>
        private string odbcField;
        
        /// <summary>
        /// The last member of this type; an object of it carries no MacC, whatever values the other
        /// request types hold.
        /// </summary>
        private int swSQLField;
        
        /// <remarks/>
        public int Lk {
            get {
                return this.lkField;
            }
            set {
                this.lkField = value;
            }
        }
        
        /// <remarks/>
        public int Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public int Snif {
            get {
                return this.snifField;
            }
            set {
                this.snifField = value;
            }
        }
        
        /// <remarks/>
        public int Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public string Odbc {
            get {
                return this.odbcField;
            }
            set {
                this.odbcField = value;
            }
        }
        
        /// <remarks/>
        public int SwSQL {
            get {
                return this.swSQLField;
            }
            set {
                this.swSQLField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Response {
        
        /// <summary>
        /// Counter and MishtachCounter are text. The serializer copies their content without
        /// parsing it, and a reply without the element leaves them null, so any formatting or
        /// parsing of them needs a null check first.
        /// </summary>
        private string counterField;
        
        private string mishtachCounterField;
        
        /// <summary>
        /// The only 64-bit member of Response: a Doc above 2,147,483,647, for instance
        /// 3,000,000,000, fits here but would overflow if narrowed to int.
        /// </summary>
        private long docField;
        
        /// <summary>
        /// Like the other strings, DocURL is null when the reply has no such element; nothing in
        /// this type checks that it forms a valid address.
        /// </summary>
        private string docURLField;
        
        /// <summary>
        /// Holds the text exactly as received; no decoding or trimming happens in this type.
        /// </summary>
        private string strPrintField;
        
        /// <summary>
        /// Each int member of Response reads 0 when its element is missing, so a 0 here can't be
        /// told apart from a 0 the server really sent.
        /// </summary>
        private int workStationCField;
        
        /// <summary>
        /// No bound is enforced: a loop such as for (int i = 0; i &lt; Copies; i++) runs zero times
        /// for 0 or any negative count, and once for 1.
        /// </summary>
        private int copiesField;
        
        /// <summary>
        /// A plain int with no enum behind it in this type; any number the server sends is stored
        /// as is.
        /// </summary>
        private int printTypeField;
        
        private int areaField;
        
        private int boxField;
        
        /// <summary>
        /// Company, Snif and Store repeat names from the request types, but they are separate
        /// properties on a separate object; values in a reply don't flow back into the request that
        /// was sent.
        /// </summary>
        private int companyField;
        
        private int snifField;
        
        private int storeField;
        
        /// <summary>
        /// Inside Response, the name Worker refers to this int property, not to the Worker class
        /// declared later in the namespace, which holds C and FullNm.
        /// </summary>
        private int workerField;
        
        /// <remarks/>
        public string Counter {
            get {
                return this.counterField;
            }
            set {
                this.counterField = value;
            }
        }
        
        /// <remarks/>
        public string MishtachCounter {
            get {
                return this.mishtachCounterField;
            }
            set {
                this.mishtachCounterField = value;
            }
        }
        
        /// <remarks/>
        public long Doc {
            get {
                return this.docField;
            }
            // Assigning an int to Doc widens without loss; only narrowing the other way can
            // overflow.
            set {
                this.docField = value;
            }
        }
        
        /// <remarks/>
        public string DocURL {
            get {
                return this.docURLField;
            }
            set {
                this.docURLField = value;
            }
        }
        
        /// <remarks/>
        public string StrPrint {
            get {
                return this.strPrintField;
            }
            set {
                this.strPrintField = value;
            }
        }
        
        /// <remarks/>
        public int WorkStationC {
            get {
                return this.workStationCField;
            }
            set {
                this.workStationCField = value;
            }
        }
        
        /// <remarks/>
        public int Copies {
            get {
                return this.copiesField;
            }
            set {
                this.copiesField = value;
            }
        }
        
        /// <remarks/>
        public int PrintType {
            get {
                return this.printTypeField;
            }
            set {
                this.printTypeField = value;
            }
        }
        
        /// <remarks/>
        public int Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        /// <remarks/>
        public int Box {
            get {
                return this.boxField;
            }
            set {
                this.boxField = value;
            }
        }
        
        /// <remarks/>
        public int Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
            }
        }
        
        /// <remarks/>
        public int Snif {
            get {
                return this.snifField;
            }
            set {
                this.snifField = value;
            }
        }
        
        /// <remarks/>
        public int Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public int Worker {
            get {
                return this.workerField;
            }
            set {
                this.workerField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StickerResponse {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WorkStation {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StoreCompany {
        
        /// <summary>
        /// C and FullNm form a code-and-name pair, the same two members that SnifCompany, Company
        /// and Worker declare.
        /// </summary>
        private int cField;
        
        /// <summary>
        /// Null when the reply has no FullNm element.
        /// </summary>
        private string fullNmField;
        
        /// <remarks/>
        public int C {
            get {
                return this.cField;
            }
            set {
                this.cField = value;
            }
        }
        
        /// <remarks/>
        public string FullNm {
            get {
                return this.fullNmField;
            }
            set {
                this.fullNmField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SnifCompany {
        
        /// <summary>
        /// Same code-and-name shape as StoreCompany; a missing C element reads as 0.
        /// </summary>
        private int cField;
        
        private string fullNmField;
        
        /// <remarks/>
        public int C {
            get {
                return this.cField;
            }
            set {
                this.cField = value;
            }
        }
        
        /// <remarks/>
        public string FullNm {
            get {
                return this.fullNmField;
            }
            set {
                this.fullNmField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Company {
        
        /// <summary>
        /// As a class, Company is an array element type for GetCompanyList. In Response and the
        /// request types, Company is an int property instead; the two share only the name.
        /// </summary>
        private int cField;
        
        private string fullNmField;
        
        /// <remarks/>
        public int C {
            get {
                return this.cField;
            }
            set {
                this.cField = value;
            }
        }
        
        /// <remarks/>
        public string FullNm {
            get {
                return this.fullNmField;
            }
            set {
                this.fullNmField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Store {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Worker {
        
        /// <summary>
        /// ChooseWorkers pre-checks an item when "," + C + "," occurs in the saved list. On
        /// closing, it writes a leading comma and then each checked C followed by a comma, so
        /// checking the workers with C 3 and 12 gives ",3,12,".
        /// </summary>
        private int cField;
        
        /// <summary>
        /// clbWorkers takes its item text from this property through DisplayMember "FullNm", a
        /// string that is not checked at build time, so renaming the property breaks the displayed
        /// names without a build error.
        /// </summary>
        private string fullNmField;
        
        /// <remarks/>
        public int C {
            // The commas around C keep matches exact: the list ",12,5," contains ",5," but not
            // ",1,", although "1" alone occurs inside "12".
            get {
                return this.cField;
            }
            // Any int is accepted. Two workers with the same C would both be pre-checked by a
            // saved list holding that code and, if both stay checked, the code would appear twice
            // in the list written on close.
            set {
                this.cField = value;
            }
        }
        
        /// <remarks/>
        public string FullNm {
            get {
                return this.fullNmField;
            }
            set {
                this.fullNmField = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Area {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Result {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class LoginMac_N {
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetStickerCompletedEventHandler(object sender, GetStickerCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStickerCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw values of the reply as handed to the constructor; only element 0 is ever read, by
        /// Result.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code inside this assembly can build one. The error, cancelled flag and
        /// user state go to AsyncCompletedEventArgs, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal GetStickerCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The array is kept by reference, not copied.
            this.results = results;
        }
        
        /// <remarks/>
        public StickerResponse Result {
            // Reading this getter is the only way to reach results, and it checks the call's
            // outcome first.
            get {
                // Throws a TargetInvocationException wrapping Error when the call failed, or an
                // InvalidOperationException when it was cancelled; in both cases results is never
                // touched. A handler that reads Result without checking Error and Cancelled must
                // expect these exceptions.
                this.RaiseExceptionIfNecessary();
                // A reference cast: a null element yields a null StickerResponse, while an element
                // of another type throws InvalidCastException.
                return ((StickerResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void testprmCompletedEventHandler(object sender, testprmCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class testprmCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same pattern as GetStickerCompletedEventArgs, with a string result.
        /// </summary>
        private object[] results;
        
        internal testprmCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A null reply string passes the cast and arrives as null.
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void testCompletedEventHandler(object sender, testCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class testCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal testCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            // The error and cancellation checks here work as in every other event-args type in
            // this file.
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetDocToPrintCompletedEventHandler(object sender, GetDocToPrintCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDocToPrintCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        /// <summary>
        /// Stores the array without checking its length, so an empty array fails only later, when
        /// Result reads element 0 and throws IndexOutOfRangeException.
        /// </summary>
        internal GetDocToPrintCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                // A single Response object, possibly null; a handler has to test it for null
                // before reading Doc, Copies or any other member.
                return ((Response)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetPickupDocToPrintCompletedEventHandler(object sender, GetPickupDocToPrintCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPickupDocToPrintCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPickupDocToPrintCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Response Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Same return type as GetDocToPrint, so one piece of handler logic can read
                // either; only the delegate and event-args types differ.
                return ((Response)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetPickupDocToPrint_FromHzmCompletedEventHandler(object sender, GetPickupDocToPrint_FromHzmCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPickupDocToPrint_FromHzmCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPickupDocToPrint_FromHzmCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Response[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unlike the two operations before it, this one returns an array of Response,
                // which may be null or empty; a foreach over it needs a non-null array.
                return ((Response[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetWorkStationListCompletedEventHandler(object sender, GetWorkStationListCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWorkStationListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWorkStationListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WorkStation[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WorkStation[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetStoreListCompletedEventHandler(object sender, GetStoreListCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStoreListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetStoreListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public StoreCompany[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The elements are StoreCompany code-and-name pairs; an element's C reads 0 if the
                // server omitted it.
                return ((StoreCompany[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetSnifListCompletedEventHandler(object sender, GetSnifListCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSnifListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSnifListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SnifCompany[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Each SnifCompany element carries a code and a name, with FullNm null when
                // absent.
                return ((SnifCompany[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetCompanyListCompletedEventHandler(object sender, GetCompanyListCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCompanyListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCompanyListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Company[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Here Company names the class, so this is an array of code-and-name pairs, not
                // the int property of the same name found in Response and the request types.
                return ((Company[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetStoresCompletedEventHandler(object sender, GetStoresCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStoresCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetStoresCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Store[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // An array of Store objects, a different type from the StoreCompany elements that
                // GetStoreList returns.
                return ((Store[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetWorkersCompletedEventHandler(object sender, GetWorkersCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetWorkersCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWorkersCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Worker[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The same Worker[] type that the ChooseWorkers constructor takes. That
                // constructor iterates it with foreach, so it needs a non-null array; an empty
                // array opens the window with an empty list.
                return ((Worker[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void GetAreaListCompletedEventHandler(object sender, GetAreaListCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAreaListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAreaListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Area[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Area and PrintArea are separate types; nothing in this file converts one into
                // the other.
                return ((Area[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void SendErrorCompletedEventHandler(object sender, SendErrorCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SendErrorCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendErrorCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Unboxing to bool: unlike the reference-typed results elsewhere in this file, a
                // null element throws NullReferenceException here instead of returning null, and a
                // non-bool element throws InvalidCastException.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void Chk_LoginKodCompletedEventHandler(object sender, Chk_LoginKodCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Chk_LoginKodCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Chk_LoginKodCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Result Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Inside this getter the cast names the Result class; C# resolves the identifier
                // to the type because the property's type and name are the same.
                return ((Result)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void DelMobile_PrintServerCompletedEventHandler(object sender, DelMobile_PrintServerCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DelMobile_PrintServerCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DelMobile_PrintServerCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Result Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Returns the same Result type as Chk_LoginKod and Likut_PrintServer, so a reply
                // from any of the three is read the same way.
                return ((Result)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void Likut_PrintServerCompletedEventHandler(object sender, Likut_PrintServerCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Likut_PrintServerCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Likut_PrintServerCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public Result Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Result)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    public delegate void LoginMacCompletedEventHandler(object sender, LoginMacCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9037.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LoginMacCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginMacCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LoginMac_N[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // An array of LoginMac_N; like the other array results, it may be null or empty,
                // and a null array throws only when it is iterated or indexed.
                return ((LoginMac_N[])(this.results[0]));
            }
        }
    }
}
