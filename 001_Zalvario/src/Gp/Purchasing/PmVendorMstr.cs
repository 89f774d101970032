using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Zalvario.Gp.Company;
using Zalvario.Purchasing;

namespace Zalvario.Gp.Purchasing
{
    /// <summary>
    /// Maps the PM00200 vendor table, keyed by VendorId alone. String columns are typed char, which
    /// SQL Server stores at fixed width, so values read back can carry trailing spaces up to the
    /// column width. Compare trimmed values in C#. Each tinyint flag is exposed twice: a public
    /// underscore property that EF maps to the column, and a [NotMapped] bool wrapper over it.
    /// DexRowID has a private setter and is generated by the database, so callers never assign it.
    /// </summary>
    [Table("PM00200")]
    public class PmVendorMstr
    {
        /// <summary>
        /// Ten99 Box Number (Integer form)
        /// </summary>
        [Column("TEN99BOXNUMBER", TypeName = "smallint")]
        public Ten99BoxNumber Ten99BoxNumber { get; set; }

        /// <summary>
        /// 1099 form type indicator
        /// </summary>
        [Column("TEN99TYPE", TypeName = "smallint")]
        public Ten99Type Ten99Type { get; set; }

        /// <summary>
        /// Account Number (as Known by Vendor)
        /// </summary>
        [Column("ACNMVNDR", TypeName = "char")]
        [MaxLength(21)]
        public string AccountNumberWithVendor { get; set; }

        /// <summary>
        /// Account Index for Recording Accrued Purchases
        /// </summary>
        [Column("ACPURIDX", TypeName = "int")]
        public int AccruedPurchasesIndex { get; set; }

        /// <summary>
        /// First Line of Address
        /// </summary>
        [Column("ADDRESS1", TypeName = "char")]
        [MaxLength(61)]
        public string Address1 { get; set; }

        /// <summary>
        /// Second Line of Address
        /// </summary>
        [Column("ADDRESS2", TypeName = "char")]
        [MaxLength(61)]
        public string Address2 { get; set; }

        /// <summary>
        /// Third Line of Address
        /// </summary>
        [Column("ADDRESS3", TypeName = "char")]
        [MaxLength(61)]
        public string Address3 { get; set; }

        /// <summary>
        /// Vendor’s Birth Date
        /// </summary>
        [Column("BRTHDATE", TypeName = "datetime")]
        public DateTime BirthDate { get; set; }

        /// <summary>
        /// Mapped column for CashBasedVat. Filter on this byte in database queries, because the
        /// bool wrapper has no column to translate to.
        /// </summary>
        [Column("CBVAT", TypeName = "tinyint")]
        public byte _CashBasedVat { get; set; }

        /// <summary>
        /// Cash Based VAT
        /// </summary>
        [NotMapped]
        public bool CashBasedVat
        {
            // Nonzero means true, so a stored 2 reads the same as 1.
            get { return _CashBasedVat > 0; }
            // Only 0 or 1 is ever written. Saving a loaded row back through this setter turns any
            // other nonzero value into 1.
            set { _CashBasedVat = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Certificate Commencing Date
        /// </summary>
        [Column("CRTCOMDT", TypeName = "datetime")]
        public DateTime CertificateCommencingDate { get; set; }

        /// <summary>
        /// Certificate Expiration Date
        /// </summary>
        [Column("CRTEXPDT", TypeName = "datetime")]
        public DateTime CertificateExpirationDate { get; set; }

        /// <summary>
        /// Related Checkbook ID
        /// </summary>
        [Column("CHEKBKID", TypeName = "char")]
        [MaxLength(15)]
        public string CheckbookId { get; set; }

        /// <summary>
        /// City
        /// </summary>
        [Column("CITY", TypeName = "char")]
        [MaxLength(35)]
        public string City { get; set; }

        /// <summary>
        /// Additional Comment Field
        /// </summary>
        [Column("COMMENT1", TypeName = "char")]
        [MaxLength(31)]
        public string Comment1 { get; set; }

        /// <summary>
        /// Additional Comment Field
        /// </summary>
        [Column("COMMENT2", TypeName = "char")]
        [MaxLength(31)]
        public string Comment2 { get; set; }

        /// <summary>
        /// Country
        /// </summary>
        [Column("COUNTRY", TypeName = "char")]
        [MaxLength(61)]
        public string Country { get; set; }

        /// <summary>
        /// Country Code
        /// </summary>
        [Column("CCode", TypeName = "char")]
        [MaxLength(7)]
        public string CountryCode { get; set; }

        /// <summary>
        /// Date Record Created
        /// </summary>
        [Column("CREATDDT", TypeName = "datetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Vendor Credit Limit (Number of Open Invoices)
        /// </summary>
        [Column("CREDTLMT", TypeName = "smallint")]
        public short CreditLimit { get; set; }

        /// <summary>
        /// Vendor Credit Limit (Invoice Amount)
        /// </summary>
        [Column("CRLMTDLR", TypeName = "decimal")]
        public decimal CreditLimitDollar { get; set; }

        /// <summary>
        /// Currency ID
        /// </summary>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }

        /// <summary>
        /// Declarant ID
        /// </summary>
        [Column("DECLID", TypeName = "char")]
        [MaxLength(15)]
        public string DeclarantId { get; set; }

        /// <summary>
        /// Deduct Exemption VAR Number
        /// </summary>
        [Column("DXVARNUM", TypeName = "char")]
        [MaxLength(25)]
        public string DeductionExemptionVariationNumber { get; set; }

        /// <summary>
        /// Discount Grace Period
        /// </summary>
        [Column("DISGRPER", TypeName = "smallint")]
        public short DiscountGracePeriod { get; set; }

        /// <summary>
        /// PO Form Type
        /// </summary>
        [Column("DOCFMTID", TypeName = "char")]
        [MaxLength(15)]
        public string DocumentFormatId { get; set; }

        /// <summary>
        /// Due Date Grace Period
        /// </summary>
        [Column("DUEGRPER", TypeName = "smallint")]
        public short DueDateGracePeriod { get; set; }

        /// <summary>
        /// Mapped column for ExpirationDateObligation. The underscore property must remain public
        /// and mapped, or EF stops reading and writing XPDTOBLG.
        /// </summary>
        [Column("XPDTOBLG", TypeName = "tinyint")]
        public byte _ExpirationDateObligation { get; set; }

        /// <summary>
        /// Expiration Date Obligation
        /// </summary>
        [NotMapped]
        public bool ExpirationDateObligation
        {
            // Any nonzero value counts as an obligation; only 0 reads as false.
            get { return _ExpirationDateObligation > 0; }
            // Collapses true to exactly 1, so the column never receives values other than 0 and 1
            // from this wrapper.
            set { _ExpirationDateObligation = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Fax Number
        /// </summary>
        [Column("FAXNUMBR", TypeName = "char")]
        [MaxLength(21)]
        public string FaxNumber { get; set; }

        /// <summary>
        /// Type of Free On Board (FOB)
        /// </summary>
        [Column("FREEONBOARD", TypeName = "smallint")]
        public FreeOnBoard FreeOnBoard { get; set; }

        /// <summary>
        /// A Governmental Corporate Identification Number
        /// </summary>
        [Column("GOVCRPID", TypeName = "char")]
        [MaxLength(31)]
        public string GovernmentalCorporateId { get; set; }

        /// <summary>
        /// A Governmental Individual Identification Number
        /// </summary>
        [Column("GOVINDID", TypeName = "char")]
        [MaxLength(31)]
        public string GovernmentalIndividualId { get; set; }

        /// <summary>
        /// Mapped column for Hold. Queries that select held vendors in the database must test
        /// _Hold, because Hold itself is not mapped.
        /// </summary>
        [Column("HOLD", TypeName = "tinyint")]
        public byte _Hold { get; set; }

        /// <summary>
        /// Hold
        /// </summary>
        [NotMapped]
        public bool Hold
        {
            // Nonzero reads as held. A row holding 2 or 255 is treated the same as 1.
            get { return _Hold > 0; }
            // Writes 1 for held and 0 for released, whatever nonzero value was loaded.
            set { _Hold = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mapped column for KeepCalendarHistory, kept as the raw byte the table stores.
        /// </summary>
        [Column("KPCALHST", TypeName = "tinyint")]
        public byte _KeepCalendarHistory { get; set; }

        /// <summary>
        /// Keep Calendar History
        /// </summary>
        [NotMapped]
        public bool KeepCalendarHistory
        {
            // True for any nonzero byte.
            get { return _KeepCalendarHistory > 0; }
            // Normalises to 0 or 1 on assignment.
            set { _KeepCalendarHistory = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mapped column for KeepGlDistHistory. Filter on this byte rather than the bool when the
        /// query runs in the database.
        /// </summary>
        [Column("KGLDSTHS", TypeName = "tinyint")]
        public byte _KeepGlDistHistory { get; set; }

        /// <summary>
        /// Keep G/L Distribution History
        /// </summary>
        [NotMapped]
        public bool KeepGlDistHistory
        {
            // Nonzero reads as true; 0 is the only false value.
            get { return _KeepGlDistHistory > 0; }
            // Assigning true always stores 1, not the value that was loaded.
            set { _KeepGlDistHistory = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mapped column for KeepPeriodHistory.
        /// </summary>
        [Column("KPERHIST", TypeName = "tinyint")]
        public byte _KeepPeriodHistory { get; set; }

        /// <summary>
        /// Keep Period History
        /// </summary>
        [NotMapped]
        public bool KeepPeriodHistory
        {
            // Any nonzero byte reads as true.
            get { return _KeepPeriodHistory > 0; }
            // Stores only 0 or 1.
            set { _KeepPeriodHistory = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mapped column for KeepTrxHistory. Database-side filters must use this property.
        /// </summary>
        [Column("KPTRXHST", TypeName = "tinyint")]
        public byte _KeepTrxHistory { get; set; }

        /// <summary>
        /// Keep Transaction History
        /// </summary>
        [NotMapped]
        public bool KeepTrxHistory
        {
            // Nonzero is true, so 1 and 255 give the same answer.
            get { return _KeepTrxHistory > 0; }
            // Rewrites the column to 0 or 1 on every assignment.
            set { _KeepTrxHistory = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Type of Labor Payment
        /// </summary>
        [Column("LaborPmtType", TypeName = "smallint")]
        public LaborPaymentType LaborPaymentType { get; set; }

        /// <summary>
        /// Maximum Invoice Amount (Number of Vendors )
        /// </summary>
        [Column("MXIAFVND", TypeName = "smallint")]
        public short MaximumInvoiceAmountForVendors { get; set; }

        /// <summary>
        /// Maximum Invoice Amount (Dollar Amount of Invoices)
        /// </summary>
        [Column("MAXINDLR", TypeName = "decimal")]
        public decimal MaximumInvoiceDollar { get; set; }

        /// <summary>
        /// Maximum Write-Off Amount
        /// </summary>
        [Column("MXWOFAMT", TypeName = "decimal")]
        public decimal MaximumWriteOffAmount { get; set; }

        /// <summary>
        /// Minimum Order
        /// </summary>
        [Column("MINORDER", TypeName = "decimal")]
        public decimal MinimumOrder { get; set; }

        /// <summary>
        /// Minimum Payment Amount
        /// </summary>
        [Column("MINPYDLR", TypeName = "decimal")]
        public decimal MinimumPaymentDollar { get; set; }

        /// <summary>
        /// Minimum Payment Percent
        /// </summary>
        [Column("MINPYPCT", TypeName = "smallint")]
        public short MinimumPaymentPercent { get; set; }

        /// <summary>
        /// Minimum Payment Type
        /// </summary>
        [Column("MINPYTYP", TypeName = "smallint")]
        public short MinimumPaymentType { get; set; }

        /// <summary>
        /// Date Record Last Modified
        /// </summary>
        [Column("MODIFDT", TypeName = "datetime")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Note Index
        /// </summary>
        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        /// <summary>
        /// Account Index for the Payables Account
        /// </summary>
        [Column("PMAPINDX", TypeName = "int")]
        public int PmApIndex { get; set; }

        /// <summary>
        /// Account Index for the Cash Account
        /// </summary>
        [Column("PMCSHIDX", TypeName = "int")]
        public int PmCashIndex { get; set; }

        /// <summary>
        /// Account Index for the Available Discount Account
        /// </summary>
        [Column("PMDAVIDX", TypeName = "int")]
        public int PmDiscountAvailableIndex { get; set; }

        /// <summary>
        /// Account Index for the Discount Taken Account
        /// </summary>
        [Column("PMDTKIDX", TypeName = "int")]
        public int PmDiscountTakenIndex { get; set; }

        /// <summary>
        /// Account Index for the Finance Charges Account
        /// </summary>
        [Column("PMFINIDX", TypeName = "int")]
        public int PmFinanceChargeIndex { get; set; }

        /// <summary>
        /// Account Index for the Freight Account
        /// </summary>
        [Column("PMFRTIDX", TypeName = "int")]
        public int PmFreightIndex { get; set; }

        /// <summary>
        /// Account Index for the Miscellaneous Charges Account
        /// </summary>
        [Column("PMMSCHIX", TypeName = "int")]
        public int PmMiscChargesIndex { get; set; }

        /// <summary>
        /// Account Index for the Purchases Account
        /// </summary>
        [Column("PMPRCHIX", TypeName = "int")]
        public int PmPurchasesIndex { get; set; }

        /// <summary>
        /// Account Index for the Retainage Account
        /// </summary>
        [Column("PMRTNGIX", TypeName = "int")]
        public int PmRetainageIndex { get; set; }

        /// <summary>
        ///  Account Index for the Tax Account
        /// </summary>
        [Column("PMTAXIDX", TypeName = "int")]
        public int PmTaxIndex { get; set; }

        /// <summary>
        /// Account Index for the Trade Discount Account
        /// </summary>
        [Column("PMTDSCIX", TypeName = "int")]
        public int PmTradeDiscountIndex { get; set; }

        /// <summary>
        /// Account Index for the Write-Off Account
        /// </summary>
        [Column("PMWRTIDX", TypeName = "int")]
        public int PmWriteOffsIndex { get; set; }

        /// <summary>
        /// Raw smallint with no enum or bool wrapper. Unlike the tinyint flags here, whatever value
        /// the column holds passes through unchanged in both directions.
        /// </summary>
        [Column("PPSTAXRT", TypeName = "smallint")]
        public short PpsTaxRate { get; set; }

        /// <summary>
        /// Parent Vendor
        /// </summary>
        [Column("PARVENID", TypeName = "char")]
        [MaxLength(15)]
        public string ParentVendorId { get; set; }

        /// <summary>
        /// Payment Priority
        /// </summary>
        [Column("PYMNTPRI", TypeName = "char")]
        [MaxLength(3)]
        public string PaymentPriority { get; set; }

        /// <summary>
        /// Payment Terms ID
        /// </summary>
        [Column("PYMTRMID", TypeName = "char")]
        [MaxLength(21)]
        public string PaymentTermsId { get; set; }

        /// <summary>
        /// Telephone Number 3
        /// </summary>
        [Column("PHONE3", TypeName = "char")]
        [MaxLength(21)]
        public string Phone3 { get; set; }

        /// <summary>
        /// Telephone Number 1
        /// </summary>
        [Column("PHNUMBR1", TypeName = "char")]
        [MaxLength(21)]
        public string PhoneNumber1 { get; set; }

        /// <summary>
        /// Telephone Number 2
        /// </summary>
        [Column("PHNUMBR2", TypeName = "char")]
        [MaxLength(21)]
        public string PhoneNumber2 { get; set; }

        /// <summary>
        /// Post Results To
        /// </summary>
        [Column("Post_Results_To", TypeName = "smallint")]
        public short PostResultsTo { get; set; }

        /// <summary>
        /// Post To Cash Account From
        /// </summary>
        [Column("PTCSHACF", TypeName = "smallint")]
        public short PostToCashAccountFrom { get; set; }

        /// <summary>
        /// Mapped column for PrescribedPayee. The bool wrapper below cannot be used in queries
        /// translated to SQL.
        /// </summary>
        [Column("PRSPAYEE", TypeName = "tinyint")]
        public byte _PrescribedPayee { get; set; }

        /// <summary>
        /// Prescribed Payee
        /// </summary>
        [NotMapped]
        public bool PrescribedPayee
        {
            // Any nonzero byte reads as a prescribed payee.
            get { return _PrescribedPayee > 0; }
            // Writes exactly 1 or 0; other nonzero values that were loaded are not preserved.
            set { _PrescribedPayee = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Account Index for the Purchase Price Variance Account
        /// </summary>
        [Column("PURPVIDX", TypeName = "int")]
        public int PurchasePriceVarianceIndex { get; set; }

        /// <summary>
        /// Default Rate ID
        /// </summary>
        [Column("RATETPID", TypeName = "char")]
        [MaxLength(15)]
        public string RateTypeId { get; set; }

        /// <summary>
        /// Mapped column for ReportingObligationUndertaken, holding the raw tinyint.
        /// </summary>
        [Column("RTOBUTKN", TypeName = "tinyint")]
        public byte _ReportingObligationUndertaken { get; set; }

        /// <summary>
        /// Reporting Obligation Undertaken
        /// </summary>
        [NotMapped]
        public bool ReportingObligationUndertaken
        {
            // True when the byte is nonzero; only 0 is false.
            get { return _ReportingObligationUndertaken > 0; }
            // Normalises to 0 or 1, so a loaded 2 is saved back as 1.
            set { _ReportingObligationUndertaken = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mapped column Revalue_Vendor. Filter on this byte in database queries, since
        /// RevalueVendor is [NotMapped].
        /// </summary>
        [Column("Revalue_Vendor", TypeName = "tinyint")]
        public byte _RevalueVendor { get; set; }

        /// <summary>
        /// Revalue Vendor
        /// </summary>
        [NotMapped]
        public bool RevalueVendor
        {
            // Any nonzero value reads as true.
            get { return _RevalueVendor > 0; }
            // Stores 1 for true and 0 for false.
            set { _RevalueVendor = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Shipping Method
        /// </summary>
        [Column("SHIPMTHD", TypeName = "char")]
        [MaxLength(15)]
        public string ShippingMethod { get; set; }

        /// <summary>
        /// State
        /// </summary>
        [Column("STATE", TypeName = "char")]
        [MaxLength(29)]
        public string State { get; set; }

        /// <summary>
        /// Mapped column for SubjectToPpsDeductions, exposed as a raw byte so EF can read and write
        /// it.
        /// </summary>
        [Column("SBPPSDED", TypeName = "tinyint")]
        public byte _SubjectToPpsDeductions { get; set; }

        /// <summary>
        /// Subject To PPS Deductions
        /// </summary>
        [NotMapped]
        public bool SubjectToPpsDeductions
        {
            // Nonzero reads as true; a stored 0 is the only false.
            get { return _SubjectToPpsDeductions > 0; }
            // Only 0 or 1 reaches the column through this setter.
            set { _SubjectToPpsDeductions = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Mode for Tax File Number
        /// </summary>
        [Column("TaxFileNumMode", TypeName = "smallint")]
        public TaxFileNumberMode TaxFileNumberMode { get; set; }

        /// <summary>
        /// Tax Identification Number
        /// </summary>
        [Column("TXIDNMBR", TypeName = "char")]
        [MaxLength(11)]
        public string TaxIdNumber { get; set; }

        /// <summary>
        /// Tax Invoice Received
        /// </summary>
        [Column("TaxInvRecvd", TypeName = "tinyint")]
        public byte _TaxInvoiceReceived { get; set; }

        /// <summary>
        /// Tax Invoice Received
        /// </summary>
        [NotMapped]
        public bool TaxInvoiceReceived
        {
            // Nonzero counts as received, so 1 and 255 both read as true.
            get { return _TaxInvoiceReceived > 0; }
            // Saves 1 or 0, replacing any other nonzero value that was loaded.
            set { _TaxInvoiceReceived = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Tax Registration Number
        /// </summary>
        [Column("TXRGNNUM", TypeName = "char")]
        [MaxLength(25)]
        public string TaxRegistrationNumber { get; set; }

        /// <summary>
        /// Tax Schedule ID
        /// </summary>
        [Column("TAXSCHID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxScheduleId { get; set; }

        /// <summary>
        /// Type of Trade Discount
        /// </summary>
        [Column("TRDDISCT", TypeName = "smallint")]
        public short TradeDiscount { get; set; }

        /// <summary>
        /// UPS Zone
        /// </summary>
        [Column("UPSZONE", TypeName = "char")]
        [MaxLength(3)]
        public string UpsZone { get; set; }

        /// <summary>
        /// User-Defined Field
        /// </summary>
        [Column("USERDEF1", TypeName = "char")]
        [MaxLength(21)]
        public string UserDefined1 { get; set; }

        /// <summary>
        /// User-Defined Field
        /// </summary>
        [Column("USERDEF2", TypeName = "char")]
        [MaxLength(21)]
        public string UserDefined2 { get; set; }

        /// <summary>
        /// User Language ID
        /// </summary>
        [Column("USERLANG", TypeName = "smallint")]
        public short UserLanguageId { get; set; }

        /// <summary>
        /// Specified Vendor Address Code for 1099
        /// </summary>
        [Column("VADCD1099", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCode1099 { get; set; }

        /// <summary>
        /// Primary Vendor Address
        /// </summary>
        [Column("VADDCDPR", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodePrimary { get; set; }

        /// <summary>
        /// Vendor Address Code for Purchases
        /// </summary>
        [Column("VADCDPAD", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodePurchaseAddress { get; set; }

        /// <summary>
        /// Vendor Address Code to Which checks are Remitted
        /// </summary>
        [Column("VADCDTRO", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodeRemitTo { get; set; }

        /// <summary>
        /// Vendor Address Code from Which Items are Shipped
        /// </summary>
        [Column("VADCDSFR", TypeName = "char")]
        [MaxLength(15)]
        public string VendorAddressCodeShipFrom { get; set; }

        /// <summary>
        /// Vendor Check Name
        /// </summary>
        [Column("VNDCHKNM", TypeName = "char")]
        [MaxLength(65)]
        public string VendorCheckName { get; set; }

        /// <summary>
        /// Vendor Class
        /// </summary>
        [Column("VNDCLSID", TypeName = "char")]
        [MaxLength(11)]
        public string VendorClassId { get; set; }

        /// <summary>
        /// Vendor Contact
        /// </summary>
        [Column("VNDCNTCT", TypeName = "char")]
        [MaxLength(61)]
        public string VendorContact { get; set; }

        /// <summary>
        /// Vendor ID
        /// </summary>
        [Key]
        [Column("VENDORID", Order = 0, TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }

        /// <summary>
        /// Vendor Name
        /// </summary>
        [Column("VENDNAME", TypeName = "char")]
        [MaxLength(65)]
        public string VendorName { get; set; }

        /// <summary>
        /// Vendor Short Name
        /// </summary>
        [Column("VENDSHNM", TypeName = "char")]
        [MaxLength(15)]
        public string VendorShortName { get; set; }

        /// <summary>
        /// Type of Vendor Status
        /// </summary>
        [Column("VENDSTTS", TypeName = "smallint")]
        public VendorStatus VendorStatus { get; set; }

        /// <summary>
        /// Withholding Entity Type
        /// </summary>
        [Column("WithholdingEntityType", TypeName = "smallint")]
        public WithholdingEntityType WithholdingEntityType { get; set; }

        /// <summary>
        /// Withholding Form Type
        /// </summary>
        [Column("WithholdingFormType", TypeName = "smallint")]
        public WithholdingFormType WithholdingFormType { get; set; }

        /// <summary>
        /// Withholding Type
        /// </summary>
        [Column("WithholdingType", TypeName = "smallint")]
        public WithholdingType WithholdingType { get; set; }

        /// <summary>
        /// Workflow Approval Status
        /// </summary>
        [Column("Workflow_Approval_Status", TypeName = "smallint")]
        public WorkflowApprovalStatus WorkflowApprovalStatus { get; set; }

        /// <summary>
        /// Workflow Priority
        /// </summary>
        [Column("Workflow_Priority", TypeName = "smallint")]
        public WorkflowPriority WorkflowPriority { get; set; }

        /// <summary>
        /// Workflow Status
        /// </summary>
        [Column("Workflow_Status", TypeName = "smallint")]
        public WorkflowStatus WorkflowStatus { get; set; }

        /// <summary>
        /// Write-Off
        /// </summary>
        [Column("WRITEOFF", TypeName = "smallint")]
        public short Writeoff { get; set; }

        /// <summary>
        /// Zip Code
        /// </summary>
        [Column("ZIPCODE", TypeName = "char")]
        [MaxLength(11)]
        public string ZipCode { get; set; }

        /// <summary>
        /// DEX_ROW_ID
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }


    }
}
