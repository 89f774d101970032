using Zalvario.Purchasing;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Purchasing
{
    [global::System.ComponentModel.DataAnnotations.Schema.Table("PM10200")]
    internal class PmApplyToWorkOpen
    {
        #region Properties

        #region Key Columns
        #region ApplyToVoucherNumber
        /// <summary>
        /// Gets or sets the 'ApplyToVoucherNumber' column value.
        /// </summary>
        /// <value>The 'ApplyToVoucherNumber' column value.</value>
        [Key]
        [Column("APTVCHNM", TypeName = "char", Order = 0)]
        [MaxLength(21)]
        public string ApplyToVoucherNumber { get; set; }
        #endregion

        #region VoucherNumber
        /// <summary>
        /// Gets or sets the 'VoucherNumber' column value.
        /// </summary>
        /// <value>The 'VoucherNumber' column value.</value>
        [Key]
        [Column("VCHRNMBR", TypeName = "char", Order = 2)]
        [MaxLength(21)]
        public string VoucherNumber { get; set; }
        #endregion

        #region ApplyToDocumentType
        /// <summary>
        /// Gets or sets the 'ApplyToDocumentType' column value.
        /// </summary>
        /// <value>The 'ApplyToDocumentType' column value.</value>
        [Key]
        [Column("APTODCTY", TypeName = "smallint", Order = 1)]
        public DocumentType ApplyToDocumentType { get; set; }
        #endregion

        #region DocumentType
        /// <summary>
        /// Gets or sets the 'DocumentType' column value.
        /// </summary>
        /// <value>The 'DocumentType' column value.</value>
        [Key]
        [Column("DOCTYPE", TypeName = "smallint", Order = 3)]
        public DocumentType DocumentType { get; set; }
        #endregion

        #endregion

        #region ActualApplyToAmount
        /// <summary>
        /// Gets or sets the 'ActualApplyToAmount' column value.
        /// </summary>
        /// <value>The 'ActualApplyToAmount' column value.</value>
        [Column("ActualApplyToAmount", TypeName = "decimal")]
        public decimal ActualApplyToAmount { get; set; }
        #endregion

        #region ActualDiscountAvailableTaken
        /// <summary>
        /// Gets or sets the 'ActualDiscountAvailableTaken' column value.
        /// </summary>
        /// <value>The 'ActualDiscountAvailableTaken' column value.</value>
        [Column("ActualDiscAvailTaken", TypeName = "decimal")]
        public decimal ActualDiscountAvailableTaken { get; set; }
        #endregion

        #region ActualDiscountTakenAmount
        /// <summary>
        /// Gets or sets the 'ActualDiscountTakenAmount' column value.
        /// </summary>
        /// <value>The 'ActualDiscountTakenAmount' column value.</value>
        [Column("ActualDiscTakenAmount", TypeName = "decimal")]
        public decimal ActualDiscountTakenAmount { get; set; }
        #endregion

        #region ActualWriteOffAmount
        /// <summary>
        /// Gets or sets the 'ActualWriteOffAmount' column value.
        /// </summary>
        /// <value>The 'ActualWriteOffAmount' column value.</value>
        [Column("ActualWriteOffAmount", TypeName = "decimal")]
        public decimal ActualWriteOffAmount { get; set; }
        #endregion

        #region AppliedAmount
        /// <summary>
        /// Gets or sets the 'AppliedAmount' column value.
        /// </summary>
        /// <value>The 'AppliedAmount' column value.</value>
        [Column("APPLDAMT", TypeName = "decimal")]
        public decimal AppliedAmount { get; set; }
        #endregion

        #region ApplyFromApplyAmount
        /// <summary>
        /// Gets or sets the 'ApplyFromApplyAmount' column value.
        /// </summary>
        /// <value>The 'ApplyFromApplyAmount' column value.</value>
        [Column("APFRMAPLYAMT", TypeName = "decimal")]
        public decimal ApplyFromApplyAmount { get; set; }
        #endregion

        #region ApplyFromCurrencyId
        /// <summary>
        /// Gets or sets the 'ApplyFromCurrencyId' column value.
        /// </summary>
        /// <value>The 'ApplyFromCurrencyId' column value.</value>
        [Column("FROMCURR", TypeName = "char")]
        [MaxLength(15)]
        public string ApplyFromCurrencyId { get; set; }
        #endregion

        #region ApplyFromDenominationExchangeRate
        /// <summary>
        /// Gets or sets the 'ApplyFromDenominationExchangeRate' column value.
        /// </summary>
        /// <value>The 'ApplyFromDenominationExchangeRate' column value.</value>
        [Column("APFRMDENRATE", TypeName = "decimal")]
        public decimal ApplyFromDenominationExchangeRate { get; set; }
        #endregion

        #region ApplyFromDiscountAvailableTaken
        /// <summary>
        /// Gets or sets the 'ApplyFromDiscountAvailableTaken' column value.
        /// </summary>
        /// <value>The 'ApplyFromDiscountAvailableTaken' column value.</value>
        [Column("APFRMDISCAVAIL", TypeName = "decimal")]
        public decimal ApplyFromDiscountAvailableTaken { get; set; }
        #endregion

        #region ApplyFromDiscountTakenAmount
        /// <summary>
        /// Gets or sets the 'ApplyFromDiscountTakenAmount' column value.
        /// </summary>
        /// <value>The 'ApplyFromDiscountTakenAmount' column value.</value>
        [Column("APFRMDISCTAKEN", TypeName = "decimal")]
        public decimal ApplyFromDiscountTakenAmount { get; set; }
        #endregion

        #region ApplyFromDocumentNumber
        /// <summary>
        /// Gets or sets the 'ApplyFromDocumentNumber' column value.
        /// </summary>
        /// <value>The 'ApplyFromDocumentNumber' column value.</value>
        [Column("APFRDCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyFromDocumentNumber { get; set; }
        #endregion

        #region ApplyFromExchangeRate
        /// <summary>
        /// Gets or sets the 'ApplyFromExchangeRate' column value.
        /// </summary>
        /// <value>The 'ApplyFromExchangeRate' column value.</value>
        [Column("APFRMEXRATE", TypeName = "decimal")]
        public decimal ApplyFromExchangeRate { get; set; }
        #endregion

        #region ApplyFromGlPostingDate
        /// <summary>
        /// Gets or sets the 'ApplyFromGlPostingDate' column value.
        /// </summary>
        /// <value>The 'ApplyFromGlPostingDate' column value.</value>
        [Column("ApplyFromGLPostDate", TypeName = "datetime")]
        public DateTime ApplyFromGlPostingDate { get; set; }
        #endregion

        #region ApplyFromMcTransactionState
        /// <summary>
        /// Gets or sets the 'ApplyFromMcTransactionState' column value.
        /// </summary>
        /// <value>The 'ApplyFromMcTransactionState' column value.</value>
        [Column("APFRMMCTRXSTT", TypeName = "smallint")]
        public short ApplyFromMcTransactionState { get; set; }
        #endregion

        #region ApplyFromRateCalcMethod
        /// <summary>
        /// Gets or sets the 'ApplyFromRateCalcMethod' column value.
        /// </summary>
        /// <value>The 'ApplyFromRateCalcMethod' column value.</value>
        [Column("APFRMRTCLCMETH", TypeName = "smallint")]
        public short ApplyFromRateCalcMethod { get; set; }
        #endregion

        #region ApplyFromRoundAmount
        /// <summary>
        /// Gets or sets the 'ApplyFromRoundAmount' column value.
        /// </summary>
        /// <value>The 'ApplyFromRoundAmount' column value.</value>
        [Column("APYFRMRNDAMT", TypeName = "decimal")]
        public decimal ApplyFromRoundAmount { get; set; }
        #endregion

        #region ApplyFromWriteOffAmount
        /// <summary>
        /// Gets or sets the 'ApplyFromWriteOffAmount' column value.
        /// </summary>
        /// <value>The 'ApplyFromWriteOffAmount' column value.</value>
        [Column("APFRMWROFAMT", TypeName = "decimal")]
        public decimal ApplyFromWriteOffAmount { get; set; }
        #endregion

        #region ApplyToDenominationExchangeRate
        /// <summary>
        /// Gets or sets the 'ApplyToDenominationExchangeRate' column value.
        /// </summary>
        /// <value>The 'ApplyToDenominationExchangeRate' column value.</value>
        [Column("APTODENRATE", TypeName = "decimal")]
        public decimal ApplyToDenominationExchangeRate { get; set; }
        #endregion

        #region ApplyToDcumentDate
        /// <summary>
        /// Gets or sets the 'ApplyToDcumentDate' column value.
        /// </summary>
        /// <value>The 'ApplyToDcumentDate' column value.</value>
        [Column("APTODCDT", TypeName = "datetime")]
        public DateTime ApplyToDocumentDate { get; set; }
        #endregion

        #region ApplyToDocumentNumber
        /// <summary>
        /// Gets or sets the 'ApplyToDocumentNumber' column value.
        /// </summary>
        /// <value>The 'ApplyToDocumentNumber' column value.</value>
        [Column("APTODCNM", TypeName = "char")]
        [MaxLength(21)]
        public string ApplyToDocumentNumber { get; set; }
        #endregion

        #region ApplyToExchangeRate
        /// <summary>
        /// Gets or sets the 'ApplyToExchangeRate' column value.
        /// </summary>
        /// <value>The 'ApplyToExchangeRate' column value.</value>
        [Column("APTOEXRATE", TypeName = "decimal")]
        public decimal ApplyToExchangeRate { get; set; }
        #endregion

        #region ApplyToGlPostingDate
        /// <summary>
        /// Gets or sets the 'ApplyToGlPostingDate' column value.
        /// </summary>
        /// <value>The 'ApplyToGlPostingDate' column value.</value>
        [Column("ApplyToGLPostDate", TypeName = "datetime")]
        public DateTime ApplyToGlPostingDate { get; set; }
        #endregion

        #region ApplyToMcTransactionState
        /// <summary>
        /// Gets or sets the 'ApplyToMcTransactionState' column value.
        /// </summary>
        /// <value>The 'ApplyToMcTransactionState' column value.</value>
        [Column("APTOMCTRXSTT", TypeName = "smallint")]
        public short ApplyToMcTransactionState { get; set; }
        #endregion

        #region ApplyToRateCalcMethod
        /// <summary>
        /// Gets or sets the 'ApplyToRateCalcMethod' column value.
        /// </summary>
        /// <value>The 'ApplyToRateCalcMethod' column value.</value>
        [Column("APTORTCLCMETH", TypeName = "smallint")]
        public short ApplyToRateCalcMethod { get; set; }
        #endregion

        #region ApplyToRoundAmount
        /// <summary>
        /// Gets or sets the 'ApplyToRoundAmount' column value.
        /// </summary>
        /// <value>The 'ApplyToRoundAmount' column value.</value>
        [Column("APYTORNDAMT", TypeName = "decimal")]
        public decimal ApplyToRoundAmount { get; set; }
        #endregion

        #region ApplyToRoundDiscount
        /// <summary>
        /// Gets or sets the 'ApplyToRoundDiscount' column value.
        /// </summary>
        /// <value>The 'ApplyToRoundDiscount' column value.</value>
        [Column("APYTORNDDISC", TypeName = "decimal")]
        public decimal ApplyToRoundDiscount { get; set; }
        #endregion

        #region Credit1099Amount
        /// <summary>
        /// Gets or sets the 'Credit1099Amount' column value.
        /// </summary>
        /// <value>The 'Credit1099Amount' column value.</value>
        [Column("Credit1099Amount", TypeName = "decimal")]
        public decimal Credit1099Amount { get; set; }
        #endregion

        #region CurrencyId
        /// <summary>
        /// Gets or sets the 'CurrencyId' column value.
        /// </summary>
        /// <value>The 'CurrencyId' column value.</value>
        [Column("CURNCYID", TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get; set; }
        #endregion

        #region CurrencyIndex
        /// <summary>
        /// Gets or sets the 'CurrencyIndex' column value.
        /// </summary>
        /// <value>The 'CurrencyIndex' column value.</value>
        [Column("CURRNIDX", TypeName = "smallint")]
        public short CurrencyIndex { get; set; }
        #endregion

        #region Date
        /// <summary>
        /// Gets or sets the 'Date' column value.
        /// </summary>
        /// <value>The 'Date' column value.</value>
        [Column("DATE1", TypeName = "datetime")]
        public DateTime Date { get; set; }
        #endregion

        #region Default1099BoxNumber
        /// <summary>
        /// Gets or sets the 'Default1099BoxNumber' column value.
        /// </summary>
        /// <value>The 'Default1099BoxNumber' column value.</value>
        [Column("DEFTEN99BOXNUMBER", TypeName = "smallint")]
        public Default1099BoxNumber Default1099BoxNumber { get; set; }
        #endregion

        #region Default1099Type
        /// <summary>
        /// Gets or sets the 'Default1099Type' column value.
        /// </summary>
        /// <value>The 'Default1099Type' column value.</value>
        [Column("DEFTEN99TYPE", TypeName = "smallint")]
        public Default1099Type Default1099Type { get; set; }
        #endregion

        #region DiscountAvailableTaken
        /// <summary>
        /// Gets or sets the 'DiscountAvailableTaken' column value.
        /// </summary>
        /// <value>The 'DiscountAvailableTaken' column value.</value>
        [Column("DISAVTKN", TypeName = "decimal")]
        public decimal DiscountAvailableTaken { get; set; }
        #endregion

        #region DiscountTakenAmount
        /// <summary>
        /// Gets or sets the 'DiscountTakenAmount' column value.
        /// </summary>
        /// <value>The 'DiscountTakenAmount' column value.</value>
        [Column("DISTKNAM", TypeName = "decimal")]
        public decimal DiscountTakenAmount { get; set; }
        #endregion

        #region DocumentDate
        /// <summary>
        /// Gets or sets the 'DocumentDate' column value.
        /// </summary>
        /// <value>The 'DocumentDate' column value.</value>
        [Column("DOCDATE", TypeName = "datetime")]
        public DateTime DocumentDate { get; set; }
        #endregion

        #region GlPostingDate
        /// <summary>
        /// Gets or sets the 'GlPostingDate' column value.
        /// </summary>
        /// <value>The 'GlPostingDate' column value.</value>
        [Column("GLPOSTDT", TypeName = "datetime")]
        public DateTime GlPostingDate { get; set; }
        #endregion

        #region GstDiscountAmount
        /// <summary>
        /// Gets or sets the 'GstDiscountAmount' column value.
        /// </summary>
        /// <value>The 'GstDiscountAmount' column value.</value>
        [Column("GSTDSAMT", TypeName = "decimal")]
        public decimal GstDiscountAmount { get; set; }
        #endregion

        #region OriginatingAppliedAmount
        /// <summary>
        /// Gets or sets the 'OriginatingAppliedAmount' column value.
        /// </summary>
        /// <value>The 'OriginatingAppliedAmount' column value.</value>
        [Column("ORAPPAMT", TypeName = "decimal")]
        public decimal OriginatingAppliedAmount { get; set; }
        #endregion

        #region OriginatingApplyFromRoundAmount
        /// <summary>
        /// Gets or sets the 'OriginatingApplyFromRoundAmount' column value.
        /// </summary>
        /// <value>The 'OriginatingApplyFromRoundAmount' column value.</value>
        [Column("OAPYFRMRNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyFromRoundAmount { get; set; }
        #endregion

        #region OriginatingApplyToRoundAmount
        /// <summary>
        /// Gets or sets the 'OriginatingApplyToRoundAmount' column value.
        /// </summary>
        /// <value>The 'OriginatingApplyToRoundAmount' column value.</value>
        [Column("OAPYTORNDAMT", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundAmount { get; set; }
        #endregion

        #region OriginatingApplyToRoundDiscount
        /// <summary>
        /// Gets or sets the 'OriginatingApplyToRoundDiscount' column value.
        /// </summary>
        /// <value>The 'OriginatingApplyToRoundDiscount' column value.</value>
        [Column("OAPYTORNDDISC", TypeName = "decimal")]
        public decimal OriginatingApplyToRoundDiscount { get; set; }
        #endregion

        #region OriginatingDiscountAvailableTaken
        /// <summary>
        /// Gets or sets the 'OriginatingDiscountAvailableTaken' column value.
        /// </summary>
        /// <value>The 'OriginatingDiscountAvailableTaken' column value.</value>
        [Column("ORDATKN", TypeName = "decimal")]
        public decimal OriginatingDiscountAvailableTaken { get; set; }
        #endregion

        #region OriginatingDiscountTakenAmount
        /// <summary>
        /// Gets or sets the 'OriginatingDiscountTakenAmount' column value.
        /// </summary>
        /// <value>The 'OriginatingDiscountTakenAmount' column value.</value>
        [Column("ORDISTKN", TypeName = "decimal")]
        public decimal OriginatingDiscountTakenAmount { get; set; }
        #endregion

        #region OriginatingWriteOffAmount
        /// <summary>
        /// Gets or sets the 'OriginatingWriteOffAmount' column value.
        /// </summary>
        /// <value>The 'OriginatingWriteOffAmount' column value.</value>
        [Column("ORWROFAM", TypeName = "decimal")]
        public decimal OriginatingWriteOffAmount { get; set; }
        #endregion

        #region PpsAmountDeducted
        /// <summary>
        /// Gets or sets the 'PpsAmountDeducted' column value.
        /// </summary>
        /// <value>The 'PpsAmountDeducted' column value.</value>
        [Column("PPSAMDED", TypeName = "decimal")]
        public decimal PpsAmountDeducted { get; set; }
        #endregion

        #region _Posted
        /// <summary>
        /// Gets or sets the 'Posted' column value.
        /// </summary>
        /// <value>The 'Posted' column value.</value>
        [Column("POSTED", TypeName = "tinyint")]
        public byte _Posted { get; set; }
        #endregion

        #region Posted
        /// <summary>
        /// Gets or sets the 'Posted' column value.
        /// </summary>
        /// <value>The 'Posted' column value.</value>		
        [NotMapped]
        public bool Posted
        {
            // Only zero reads as false; any other stored byte reads as true. A stored 0 gives
            // false, and 1, 2 or 255 all give true. Posted is NotMapped and has no column of its
            // own, so a query that EF turns into SQL cannot filter or sort on it. Such a query has
            // to use _Posted and compare it with 0, which keeps the same rule that any nonzero
            // value means posted. Code that must see the exact stored byte, not just true or
            // false, should read _Posted directly.
            get { return _Posted != default(byte); }
            // Convert.ToByte(bool) gives 1 for true and 0 for false, so this setter only ever
            // writes 0 or 1. A row that held some other nonzero value, such as 2, still reads as
            // true. After the setter runs with true, the column holds 1, so the byte that is saved
            // can differ from the one that was loaded.
            set { _Posted = Convert.ToByte(value); }
        }
        #endregion

        #region RealizedGainLossAmount
        /// <summary>
        /// Gets or sets the 'RealizedGainLossAmount' column value.
        /// </summary>
        /// <value>The 'RealizedGainLossAmount' column value.</value>
        [Column("RLGANLOS", TypeName = "decimal")]
        public decimal RealizedGainLossAmount { get; set; }
        #endregion

        #region RevaluationStatus
        /// <summary>
        /// Gets or sets the 'RevaluationStatus' column value.
        /// </summary>
        /// <value>The 'RevaluationStatus' column value.</value>
        [Column("Revaluation_Status", TypeName = "smallint")]
        public short RevaluationStatus { get; set; }
        #endregion

        #region SettledGainCreditCurrTrx
        /// <summary>
        /// Gets or sets the 'SettledGainCreditCurrTrx' column value.
        /// </summary>
        /// <value>The 'SettledGainCreditCurrTrx' column value.</value>
        [Column("Settled_Gain_CreditCurrT", TypeName = "decimal")]
        public decimal SettledGainCreditCurrTrx { get; set; }
        #endregion

        #region SettledGainDebitCurrTrx
        /// <summary>
        /// Gets or sets the 'SettledGainDebitCurrTrx' column value.
        /// </summary>
        /// <value>The 'SettledGainDebitCurrTrx' column value.</value>
        [Column("Settled_Gain_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledGainDebitCurrTrx { get; set; }
        #endregion

        #region SettledGainDebitDiscAvail
        /// <summary>
        /// Gets or sets the 'SettledGainDebitDiscAvail' column value.
        /// </summary>
        /// <value>The 'SettledGainDebitDiscAvail' column value.</value>
        [Column("Settled_Gain_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledGainDebitDiscAvail { get; set; }
        #endregion

        #region SettledLossCreditCurrTrx
        /// <summary>
        /// Gets or sets the 'SettledLossCreditCurrTrx' column value.
        /// </summary>
        /// <value>The 'SettledLossCreditCurrTrx' column value.</value>
        [Column("Settled_Loss_CreditCurrT", TypeName = "decimal")]
        public decimal SettledLossCreditCurrTrx { get; set; }
        #endregion

        #region SettledLossDebitCurrTrx
        /// <summary>
        /// Gets or sets the 'SettledLossDebitCurrTrx' column value.
        /// </summary>
        /// <value>The 'SettledLossDebitCurrTrx' column value.</value>
        [Column("Settled_Loss_DebitCurrTr", TypeName = "decimal")]
        public decimal SettledLossDebitCurrTrx { get; set; }
        #endregion

        #region SettledLossDebitDiscAvail
        /// <summary>
        /// Gets or sets the 'SettledLossDebitDiscAvail' column value.
        /// </summary>
        /// <value>The 'SettledLossDebitDiscAvail' column value.</value>
        [Column("Settled_Loss_DebitDiscAv", TypeName = "decimal")]
        public decimal SettledLossDebitDiscAvail { get; set; }
        #endregion

        #region TaxDetailId
        /// <summary>
        /// Gets or sets the 'TaxDetailId' column value.
        /// </summary>
        /// <value>The 'TaxDetailId' column value.</value>
        [Column("TAXDTLID", TypeName = "char")]
        [MaxLength(15)]
        public string TaxDetailId { get; set; }
        #endregion

        #region Ten99Amount
        /// <summary>
        /// Gets or sets the 'Ten99Amount' column value.
        /// </summary>
        /// <value>The 'Ten99Amount' column value.</value>
        [Column("TEN99AMNT", TypeName = "decimal")]
        public decimal Ten99Amount { get; set; }
        #endregion

        #region Time
        /// <summary>
        /// Gets or sets the 'Time' column value.
        /// </summary>
        /// <value>The 'Time' column value.</value>
        [Column("TIME1", TypeName = "datetime")]
        public DateTime Time { get; set; }
        #endregion

        #region VendorId
        /// <summary>
        /// Gets or sets the 'VendorId' column value.
        /// </summary>
        /// <value>The 'VendorId' column value.</value>
        [Column("VENDORID", TypeName = "char")]
        [MaxLength(15)]
        public string VendorId { get; set; }
        #endregion

        #region WriteOffAmount
        /// <summary>
        /// Gets or sets the 'WriteOffAmount' column value.
        /// </summary>
        /// <value>The 'WriteOffAmount' column value.</value>
        [Column("WROFAMNT", TypeName = "decimal")]
        public decimal WriteOffAmount { get; set; }
        #endregion

        #region DexRowID
        /// <summary>
        /// Gets the 'DexRowID' column value.
        /// </summary>
        /// <value>The 'DexRowID' column value.</value>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
        #endregion

        #endregion
    }
}
