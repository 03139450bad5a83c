namespace RENVAREN.UI.Multispeak3
{
  using System.Xml.Serialization;

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class workOrder : mspObject {
    
    private string woNumberField;
    
    private string jobNumberField;
    
    private string jobDescrField;
    
    private string statusCodeField;
    
    private string designCodeField;
    
    private string lastNameField;
    
    private string firstNameField;
    
    private string mNameField;
    
    private string homeAcField;
    
    private string homePhoneField;
    
    private string dayAcField;
    
    private string dayPhoneField;
    
    private string billAddr1Field;
    
    private string billAddr2Field;
    
    private string billCityField;
    
    private string billStateField;
    
    private string billZipField;
    
    private string custIDField;
    
    private string servAddr1Field;
    
    private string servAddr2Field;
    
    private string servCityField;
    
    private string servStateField;
    
    private string servZipField;
    
    private string countyField;
    
    private string sectionField;
    
    private string townshipField;
    
    private string rangeField;
    
    private string townshipNameField;
    
    private string subdivisionField;
    
    private string blockField;
    
    private string lotField;
    
    private string boardDistField;
    
    private string taxDistField;
    
    private string franchiseDistField;
    
    private string schoolDistField;
    
    private string districtField;
    
    private float systemVoltsField;
    
    private bool systemVoltsFieldSpecified;
    
    private string contractorField;
    
    private string contrAcField;
    
    private string contrPhoneField;
    
    private string electricianField;
    
    private string elecAcField;
    
    private string elecPhoneField;
    
    private string woTypeField;
    
    private string cd740cField;
    
    private string ext740cField;
    
    private string loanNoField;
    
    private string cwpYrField;
    
    private string cwpCdField;
    
    private long budgetPurField;
    
    private bool budgetPurFieldSpecified;
    
    private string engrAsndField;
    
    private long cfmsCodeField;
    
    private bool cfmsCodeFieldSpecified;
    
    private long acNoField;
    
    private bool acNoFieldSpecified;
    
    private long budgetCodeField;
    
    private bool budgetCodeFieldSpecified;
    
    private string actCodeField;
    
    private long deptCodeField;
    
    private bool deptCodeFieldSpecified;
    
    private string warehouseIDField;
    
    private long grpCodeField;
    
    private bool grpCodeFieldSpecified;
    
    private string crewCodeField;
    
    private System.DateTime startDateField;
    
    private bool startDateFieldSpecified;
    
    private System.DateTime clsDateField;
    
    private bool clsDateFieldSpecified;
    
    private System.DateTime estDateField;
    
    private bool estDateFieldSpecified;
    
    private actionCode actionCodeField;
    
    private bool actionCodeFieldSpecified;
    
    private string laborCategoryIDField;
    
    private float atcField;
    
    private bool atcFieldSpecified;
    
    private loadDistrict loadDistrictField;
    
    private bool loadDistrictFieldSpecified;
    
    private constGrade constGradeField;
    
    private bool constGradeFieldSpecified;
    
    private float durationField;
    
    private bool durationFieldSpecified;
    
    private string accountNumberField;
    
    private station[] stationListField;
    
    private backgroundGraphics backgroundGraphicsField;
    
    private statisticalSummary statisticalSummaryField;
    
    private string gridLocationField;
    
    private serviceOrderNumbers serviceOrderNumbersField;
    
    private System.DateTime assignedDateField;
    
    private bool assignedDateFieldSpecified;
    
    private System.DateTime releasedDateField;
    
    private bool releasedDateFieldSpecified;
    
    private System.DateTime reviewedDateField;
    
    private bool reviewedDateFieldSpecified;
    
    private System.DateTime locatedDateField;
    
    private bool locatedDateFieldSpecified;
    
    private System.DateTime completedDateField;
    
    private bool completedDateFieldSpecified;
    
    private string ambulanceDistField;
    
    private string fireDistField;
    
    private string hospitalDistField;
    
    private string roadDistField;
    
    private string releasedByField;
    
    private string designReviewedByField;
    
    private string stakingSheetIDField;
    
    /// <remarks/>
    public string woNumber {
      get {
        return this.woNumberField;
      }
      set {
        this.woNumberField = value;
      }
    }
    
    /// <remarks/>
    public string jobNumber {
      get {
        return this.jobNumberField;
      }
      set {
        this.jobNumberField = value;
      }
    }
    
    /// <remarks/>
    public string jobDescr {
      get {
        return this.jobDescrField;
      }
      set {
        this.jobDescrField = value;
      }
    }
    
    /// <remarks/>
    public string statusCode {
      get {
        return this.statusCodeField;
      }
      set {
        this.statusCodeField = value;
      }
    }
    
    /// <remarks/>
    public string designCode {
      get {
        return this.designCodeField;
      }
      set {
        this.designCodeField = value;
      }
    }
    
    /// <remarks/>
    public string lastName {
      get {
        return this.lastNameField;
      }
      set {
        this.lastNameField = value;
      }
    }
    
    /// <remarks/>
    public string firstName {
      get {
        return this.firstNameField;
      }
      set {
        this.firstNameField = value;
      }
    }
    
    /// <remarks/>
    public string mName {
      get {
        return this.mNameField;
      }
      set {
        this.mNameField = value;
      }
    }
    
    /// <remarks/>
    public string homeAc {
      get {
        return this.homeAcField;
      }
      set {
        this.homeAcField = value;
      }
    }
    
    /// <remarks/>
    public string homePhone {
      get {
        return this.homePhoneField;
      }
      set {
        this.homePhoneField = value;
      }
    }
    
    /// <remarks/>
    public string dayAc {
      get {
        return this.dayAcField;
      }
      set {
        this.dayAcField = value;
      }
    }
    
    /// <remarks/>
    public string dayPhone {
      get {
        return this.dayPhoneField;
      }
      set {
        this.dayPhoneField = value;
      }
    }
    
    /// <remarks/>
    public string billAddr1 {
      get {
        return this.billAddr1Field;
      }
      set {
        this.billAddr1Field = value;
      }
    }
    
    /// <remarks/>
    public string billAddr2 {
      get {
        return this.billAddr2Field;
      }
      set {
        this.billAddr2Field = value;
      }
    }
    
    /// <remarks/>
    public string billCity {
      get {
        return this.billCityField;
      }
      set {
        this.billCityField = value;
      }
    }
    
    /// <remarks/>
    public string billState {
      get {
        return this.billStateField;
      }
      set {
        this.billStateField = value;
      }
    }
    
    /// <remarks/>
    public string billZip {
      get {
        return this.billZipField;
      }
      set {
        this.billZipField = value;
      }
    }
    
    /// <remarks/>
    public string custID {
      get {
        return this.custIDField;
      }
      set {
        this.custIDField = value;
      }
    }
    
    /// <remarks/>
    public string servAddr1 {
      get {
        return this.servAddr1Field;
      }
      set {
        this.servAddr1Field = value;
      }
    }
    
    /// <remarks/>
    public string servAddr2 {
      get {
        return this.servAddr2Field;
      }
      set {
        this.servAddr2Field = value;
      }
    }
    
    /// <remarks/>
    public string servCity {
      get {
        return this.servCityField;
      }
      set {
        this.servCityField = value;
      }
    }
    
    /// <remarks/>
    public string servState {
      get {
        return this.servStateField;
      }
      set {
        this.servStateField = value;
      }
    }
    
    /// <remarks/>
    public string servZip {
      get {
        return this.servZipField;
      }
      set {
        this.servZipField = value;
      }
    }
    
    /// <remarks/>
    public string county {
      get {
        return this.countyField;
      }
      set {
        this.countyField = value;
      }
    }
    
    /// <remarks/>
    public string section {
      get {
        return this.sectionField;
      }
      set {
        this.sectionField = value;
      }
    }
    
    /// <remarks/>
    public string township {
      get {
        return this.townshipField;
      }
      set {
        this.townshipField = value;
      }
    }
    
    /// <remarks/>
    public string range {
      get {
        return this.rangeField;
      }
      set {
        this.rangeField = value;
      }
    }
    
    /// <remarks/>
    public string townshipName {
      get {
        return this.townshipNameField;
      }
      set {
        this.townshipNameField = value;
      }
    }
    
    /// <remarks/>
    public string subdivision {
      get {
        return this.subdivisionField;
      }
      set {
        this.subdivisionField = value;
      }
    }
    
    /// <remarks/>
    public string block {
      get {
        return this.blockField;
      }
      set {
        this.blockField = value;
      }
    }
    
    /// <remarks/>
    public string lot {
      get {
        return this.lotField;
      }
      set {
        this.lotField = value;
      }
    }
    
    /// <remarks/>
    public string boardDist {
      get {
        return this.boardDistField;
      }
      set {
        this.boardDistField = value;
      }
    }
    
    /// <remarks/>
    public string taxDist {
      get {
        return this.taxDistField;
      }
      set {
        this.taxDistField = value;
      }
    }
    
    /// <remarks/>
    public string franchiseDist {
      get {
        return this.franchiseDistField;
      }
      set {
        this.franchiseDistField = value;
      }
    }
    
    /// <remarks/>
    public string schoolDist {
      get {
        return this.schoolDistField;
      }
      set {
        this.schoolDistField = value;
      }
    }
    
    /// <remarks/>
    public string district {
      get {
        return this.districtField;
      }
      set {
        this.districtField = value;
      }
    }
    
    /// <remarks/>
    public float systemVolts {
      get {
        return this.systemVoltsField;
      }
      set {
        this.systemVoltsField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool systemVoltsSpecified {
      get {
        return this.systemVoltsFieldSpecified;
      }
      set {
        this.systemVoltsFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string contractor {
      get {
        return this.contractorField;
      }
      set {
        this.contractorField = value;
      }
    }
    
    /// <remarks/>
    public string contrAc {
      get {
        return this.contrAcField;
      }
      set {
        this.contrAcField = value;
      }
    }
    
    /// <remarks/>
    public string contrPhone {
      get {
        return this.contrPhoneField;
      }
      set {
        this.contrPhoneField = value;
      }
    }
    
    /// <remarks/>
    public string electrician {
      get {
        return this.electricianField;
      }
      set {
        this.electricianField = value;
      }
    }
    
    /// <remarks/>
    public string elecAc {
      get {
        return this.elecAcField;
      }
      set {
        this.elecAcField = value;
      }
    }
    
    /// <remarks/>
    public string elecPhone {
      get {
        return this.elecPhoneField;
      }
      set {
        this.elecPhoneField = value;
      }
    }
    
    /// <remarks/>
    public string woType {
      get {
        return this.woTypeField;
      }
      set {
        this.woTypeField = value;
      }
    }
    
    /// <remarks/>
    public string cd740c {
      get {
        return this.cd740cField;
      }
      set {
        this.cd740cField = value;
      }
    }
    
    /// <remarks/>
    public string ext740c {
      get {
        return this.ext740cField;
      }
      set {
        this.ext740cField = value;
      }
    }
    
    /// <remarks/>
    public string loanNo {
      get {
        return this.loanNoField;
      }
      set {
        this.loanNoField = value;
      }
    }
    
    /// <remarks/>
    public string cwpYr {
      get {
        return this.cwpYrField;
      }
      set {
        this.cwpYrField = value;
      }
    }
    
    /// <remarks/>
    public string cwpCd {
      get {
        return this.cwpCdField;
      }
      set {
        this.cwpCdField = value;
      }
    }
    
    /// <remarks/>
    public long budgetPur {
      get {
        return this.budgetPurField;
      }
      set {
        this.budgetPurField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool budgetPurSpecified {
      get {
        return this.budgetPurFieldSpecified;
      }
      set {
        this.budgetPurFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string engrAsnd {
      get {
        return this.engrAsndField;
      }
      set {
        this.engrAsndField = value;
      }
    }
    
    /// <remarks/>
    public long cfmsCode {
      get {
        return this.cfmsCodeField;
      }
      set {
        this.cfmsCodeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool cfmsCodeSpecified {
      get {
        return this.cfmsCodeFieldSpecified;
      }
      set {
        this.cfmsCodeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public long acNo {
      get {
        return this.acNoField;
      }
      set {
        this.acNoField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool acNoSpecified {
      get {
        return this.acNoFieldSpecified;
      }
      set {
        this.acNoFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public long budgetCode {
      get {
        return this.budgetCodeField;
      }
      set {
        this.budgetCodeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool budgetCodeSpecified {
      get {
        return this.budgetCodeFieldSpecified;
      }
      set {
        this.budgetCodeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string actCode {
      get {
        return this.actCodeField;
      }
      set {
        this.actCodeField = value;
      }
    }
    
    /// <remarks/>
    public long deptCode {
      get {
        return this.deptCodeField;
      }
      set {
        this.deptCodeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool deptCodeSpecified {
      get {
        return this.deptCodeFieldSpecified;
      }
      set {
        this.deptCodeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string warehouseID {
      get {
        return this.warehouseIDField;
      }
      set {
        this.warehouseIDField = value;
      }
    }
    
    /// <remarks/>
    public long grpCode {
      get {
        return this.grpCodeField;
      }
      set {
        this.grpCodeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool grpCodeSpecified {
      get {
        return this.grpCodeFieldSpecified;
      }
      set {
        this.grpCodeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string crewCode {
      get {
        return this.crewCodeField;
      }
      set {
        this.crewCodeField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime startDate {
      get {
        return this.startDateField;
      }
      set {
        this.startDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool startDateSpecified {
      get {
        return this.startDateFieldSpecified;
      }
      set {
        this.startDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime clsDate {
      get {
        return this.clsDateField;
      }
      set {
        this.clsDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool clsDateSpecified {
      get {
        return this.clsDateFieldSpecified;
      }
      set {
        this.clsDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime estDate {
      get {
        return this.estDateField;
      }
      set {
        this.estDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool estDateSpecified {
      get {
        return this.estDateFieldSpecified;
      }
      set {
        this.estDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public actionCode actionCode {
      get {
        return this.actionCodeField;
      }
      set {
        this.actionCodeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool actionCodeSpecified {
      get {
        return this.actionCodeFieldSpecified;
      }
      set {
        this.actionCodeFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string laborCategoryID {
      get {
        return this.laborCategoryIDField;
      }
      set {
        this.laborCategoryIDField = value;
      }
    }
    
    /// <remarks/>
    public float atc {
      get {
        return this.atcField;
      }
      set {
        this.atcField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool atcSpecified {
      get {
        return this.atcFieldSpecified;
      }
      set {
        this.atcFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public loadDistrict loadDistrict {
      get {
        return this.loadDistrictField;
      }
      set {
        this.loadDistrictField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool loadDistrictSpecified {
      get {
        return this.loadDistrictFieldSpecified;
      }
      set {
        this.loadDistrictFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public constGrade constGrade {
      get {
        return this.constGradeField;
      }
      set {
        this.constGradeField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool constGradeSpecified {
      get {
        return this.constGradeFieldSpecified;
      }
      set {
        this.constGradeFieldSpecified = value;
      }
    }

    /// <remarks/>
    public float duration
    {
      get
      {
        return this.durationField;
      }
      set
      {
        this.durationField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool durationSpecified
    {
      get
      {
        return this.durationFieldSpecified;
      }
      set
      {
        this.durationFieldSpecified = value;
      }
    }

    /// <remarks/>
    public string accountNumber
    {
      get
      {
        return this.accountNumberField;
      }
      set
      {
        this.accountNumberField = value;
      }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public station[] stationList {
      get {
        return this.stationListField;
      }
      set {
        this.stationListField = value;
      }
    }
    
    /// <remarks/>
    public backgroundGraphics backgroundGraphics {
      get {
        return this.backgroundGraphicsField;
      }
      set {
        this.backgroundGraphicsField = value;
      }
    }
    
    /// <remarks/>
    public statisticalSummary statisticalSummary {
      get {
        return this.statisticalSummaryField;
      }
      set {
        this.statisticalSummaryField = value;
      }
    }
    
    /// <remarks/>
    public string gridLocation {
      get {
        return this.gridLocationField;
      }
      set {
        this.gridLocationField = value;
      }
    }
    
    /// <remarks/>
    public serviceOrderNumbers serviceOrderNumbers {
      get {
        return this.serviceOrderNumbersField;
      }
      set {
        this.serviceOrderNumbersField = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime assignedDate {
      get {
        return this.assignedDateField;
      }
      set {
        this.assignedDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool assignedDateSpecified {
      get {
        return this.assignedDateFieldSpecified;
      }
      set {
        this.assignedDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime releasedDate {
      get {
        return this.releasedDateField;
      }
      set {
        this.releasedDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool releasedDateSpecified {
      get {
        return this.releasedDateFieldSpecified;
      }
      set {
        this.releasedDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime reviewedDate {
      get {
        return this.reviewedDateField;
      }
      set {
        this.reviewedDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool reviewedDateSpecified {
      get {
        return this.reviewedDateFieldSpecified;
      }
      set {
        this.reviewedDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime locatedDate {
      get {
        return this.locatedDateField;
      }
      set {
        this.locatedDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool locatedDateSpecified {
      get {
        return this.locatedDateFieldSpecified;
      }
      set {
        this.locatedDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public System.DateTime completedDate {
      get {
        return this.completedDateField;
      }
      set {
        this.completedDateField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool completedDateSpecified {
      get {
        return this.completedDateFieldSpecified;
      }
      set {
        this.completedDateFieldSpecified = value;
      }
    }
    
    /// <remarks/>
    public string ambulanceDist {
      get {
        return this.ambulanceDistField;
      }
      set {
        this.ambulanceDistField = value;
      }
    }
    
    /// <remarks/>
    public string fireDist {
      get {
        return this.fireDistField;
      }
      set {
        this.fireDistField = value;
      }
    }
    
    /// <remarks/>
    public string hospitalDist {
      get {
        return this.hospitalDistField;
      }
      set {
        this.hospitalDistField = value;
      }
    }
    
    /// <remarks/>
    public string roadDist {
      get {
        return this.roadDistField;
      }
      set {
        this.roadDistField = value;
      }
    }
    
    /// <remarks/>
    public string releasedBy {
      get {
        return this.releasedByField;
      }
      set {
        this.releasedByField = value;
      }
    }
    
    /// <remarks/>
    public string designReviewedBy {
      get {
        return this.designReviewedByField;
      }
      set {
        this.designReviewedByField = value;
      }
    }
    
    /// <remarks/>
    public string stakingSheetID {
      get {
        return this.stakingSheetIDField;
      }
      set {
        this.stakingSheetIDField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class statisticalSummary {
    
    private summaryItem[] summaryItemField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("summaryItem")]
    public summaryItem[] summaryItem {
      get {
        return this.summaryItemField;
      }
      set {
        this.summaryItemField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class summaryItem {
    
    private string itemCodeField;
    
    private string itemDescriptionField;
    
    private summaryItemItemQuantity itemQuantityField;
    
    private summaryItemItemAmount itemAmountField;
    
    /// <remarks/>
    public string itemCode {
      get {
        return this.itemCodeField;
      }
      set {
        this.itemCodeField = value;
      }
    }
    
    /// <remarks/>
    public string itemDescription {
      get {
        return this.itemDescriptionField;
      }
      set {
        this.itemDescriptionField = value;
      }
    }
    
    /// <remarks/>
    public summaryItemItemQuantity itemQuantity {
      get {
        return this.itemQuantityField;
      }
      set {
        this.itemQuantityField = value;
      }
    }
    
    /// <remarks/>
    public summaryItemItemAmount itemAmount {
      get {
        return this.itemAmountField;
      }
      set {
        this.itemAmountField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
  public partial class summaryItemItemQuantity {
    
    private string itemUnitsField;
    
    private float valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string itemUnits {
      get {
        return this.itemUnitsField;
      }
      set {
        this.itemUnitsField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public float Value {
      get {
        return this.valueField;
      }
      set {
        this.valueField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.multispeak.org/Version_3.0")]
  public partial class summaryItemItemAmount {
    
    private string itemUnitsField;
    
    private float valueField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string itemUnits {
      get {
        return this.itemUnitsField;
      }
      set {
        this.itemUnitsField = value;
      }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTextAttribute()]
    public float Value {
      get {
        return this.valueField;
      }
      set {
        this.valueField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class serviceOrderNumbers {
    
    private string[] serviceOrderNoField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("serviceOrderNo")]
    public string[] serviceOrderNo {
      get {
        return this.serviceOrderNoField;
      }
      set {
        this.serviceOrderNoField = value;
      }
    }
  }
  
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class workOrderSelection : mspObject {
    
    private string woNumberField;
    
    private string jobNumberField;
    
    private string jobDescrField;
    
    private string statusCodeField;
    
    /// <remarks/>
    public string woNumber {
      get {
        return this.woNumberField;
      }
      set {
        this.woNumberField = value;
      }
    }
    
    /// <remarks/>
    public string jobNumber {
      get {
        return this.jobNumberField;
      }
      set {
        this.jobNumberField = value;
      }
    }
    
    /// <remarks/>
    public string jobDescr {
      get {
        return this.jobDescrField;
      }
      set {
        this.jobDescrField = value;
      }
    }
    
    /// <remarks/>
    public string statusCode {
      get {
        return this.statusCodeField;
      }
      set {
        this.statusCodeField = value;
      }
    }
  }

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
  [System.SerializableAttribute()]
  [System.Diagnostics.DebuggerStepThroughAttribute()]
  [System.ComponentModel.DesignerCategoryAttribute("code")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.multispeak.org/Version_3.0")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.multispeak.org/Version_3.0", IsNullable=false)]
  public partial class capacitorBankSwitches {
    
    private capacitorBankSwitch[] capacitorBankSwitchField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("capacitorBankSwitch")]
    public capacitorBankSwitch[] capacitorBankSwitch {
      get {
        return this.capacitorBankSwitchField;
      }
      set {
        this.capacitorBankSwitchField = value;
      }
    }
  }
}
