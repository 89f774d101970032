using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Zalvario.Gp.Purchasing;
using Zalvario.Gp.Company;
using Zalvario.Sys;
using Zalvario.Classes.HelperClasses;

namespace Zalvario.Purchasing
{
    /// <summary>
    /// Represents one apply row of a payables document
    /// Use the appropriate constructor to initialize the class. It takes only one argument so the 
    /// create context never goes out of scope.
    /// Use PmDocumentApply.Get(...) to get one and PmDocumentApply.GetForDocument(...) 
    /// to get all.
    /// </summary>
    public class PmDocumentApply
    {
        /// <summary>
        /// Represents a row in the PmPaymentApplyWork table
        /// </summary>
        private PmPaymentApplyWork paymentApplyWork;

        /// <summary>
        /// Represents a row in the PmApplyToWorkOpen table
        /// </summary>
        private PmApplyToWorkOpen workApply;

        /// <summary>
        /// Represents a row in the PmApplyToOpenOpen table
        /// </summary>
        private PmApplyToOpenOpen openApply;

        /// <summary>
        /// Represents a row in the PmApplyToHist table
        /// </summary>
        private PmApplyToHist historyApply;

        /// <summary>
        /// Represents the parent payment document
        /// </summary>
        public PmDocument Document { get; set; }

        /// <summary>
        /// Represents the state of the parent payment document
        /// </summary>
        public DocumentState DocumentState { get; private set; } = DocumentState.All;

        /// <summary>
        /// Represents a row in the PmPaymentApplyWork table
        /// </summary>
        internal PmPaymentApplyWork PaymentApplyWork
        {
            get { return paymentApplyWork; }
            set
            {
                paymentApplyWork = value;
                // A null assignment clears the field but leaves DocumentState as it was, so the
                // last non-null row assigned decides the state. Work-state getters read
                // WorkOpenApply, not this row, so WorkOpenApply must also be set whenever this
                // setter is what put the state into Work.
                if (paymentApplyWork != null)
                    DocumentState = DocumentState.Work;
            }
        }

        /// <summary>
        /// Represents a row in the PmApplyToWorkOpen table
        /// </summary>
        internal PmApplyToWorkOpen WorkOpenApply
        {
            get { return workApply; }
            set
            {
                workApply = value;
                // This shares the Work state with PaymentApplyWork. Setting this after an open or
                // history row switches every getter back to the work row.
                if (workApply != null)
                    DocumentState = DocumentState.Work;
            }
        }

        /// <summary>
        /// Represents a row in the PmApplyToOpenOpen table
        /// </summary>
        internal PmApplyToOpenOpen OpenOpenApply
        {
            get { return openApply; }
            set
            {
                openApply = value;
                // A later non-null HistoryApply or work row assignment overrides this Open state.
                if (openApply != null)
                    DocumentState = DocumentState.Open;
            }
        }

        /// <summary>
        /// Represents a row in the PmApplyToHist table
        /// </summary>
        internal PmApplyToHist HistoryApply
        {
            get { return historyApply; }
            set
            {
                historyApply = value;
                // History is the only state set by this setter. Getters also fall through to
                // HistoryApply in the All state, so HistoryApply is read whenever the state is
                // neither Work nor Open.
                if (historyApply != null)
                    DocumentState = DocumentState.History;
            }
        }

        /// <summary>
        /// Represents the actual apply to amount which is the sum of selected apply lines applies to amount.
        /// </summary>
        public decimal ActualApplyToAmount
        {
            get
            {
                // All pass-through getters follow this rule: Work reads WorkOpenApply, Open reads
                // OpenOpenApply, and every other state, including All, reads HistoryApply. The row
                // that matches the current state must therefore be set before any of these
                // properties is read.
                return DocumentState == DocumentState.Work ? WorkOpenApply.ActualApplyToAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ActualApplyToAmount : HistoryApply.ActualApplyToAmount;
            }
        }

        /// <summary>
        /// Represents the actual discount available taken which is the sum of selected apply line's discount available taken.
        /// </summary>
        public decimal ActualDiscountAvailableTaken
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ActualDiscountAvailableTaken :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ActualDiscountAvailableTaken : HistoryApply.ActualDiscountAvailableTaken;
            }
        }

        /// <summary>
        /// Represents the actual discount taken amount which is the sum of selected apply lines's discount taken amount.
        /// </summary>
        public decimal ActualDiscountTakenAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ActualDiscountTakenAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ActualDiscountTakenAmount : HistoryApply.ActualDiscountTakenAmount;
            }
        }

        /// <summary>
        /// Represents Actual write off amount
        /// </summary>
        public decimal ActualWriteOffAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ActualWriteOffAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ActualWriteOffAmount : HistoryApply.ActualWriteOffAmount;
            }
        }

        /// <summary>
        /// Represents the document number of the document from which the payment is applied
        /// </summary>
        public string ApplyFromDocumentNumber
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromDocumentNumber :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDocumentNumber : HistoryApply.ApplyFromDocumentNumber;
            }
        }

        /// <summary>
        /// Represents the amount of apply from document
        /// </summary>
        public decimal ApplyFromApplyAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromApplyAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromApplyAmount : HistoryApply.ApplyFromApplyAmount;
            }
        }

        /// <summary>
        /// Represents the denomination exchange rate of the apply from document
        /// </summary>
        public decimal ApplyFromDenominationExchangeRate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromDenominationExchangeRate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDenominationExchangeRate : HistoryApply.ApplyFromDenominationExchangeRate;
            }
        }

        /// <summary>
        /// Represents the available discount taken on apply from document
        /// </summary>
        public decimal ApplyFromDiscountAvailableTaken
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromDiscountAvailableTaken :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDiscountAvailableTaken : HistoryApply.ApplyFromDiscountAvailableTaken;
            }
        }

        /// <summary>
        /// Represents the discount taken amount on apply from document
        /// </summary>
        public decimal ApplyFromDiscountTakenAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromDiscountTakenAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDiscountTakenAmount : HistoryApply.ApplyFromDiscountTakenAmount;
            }
        }

        /// <summary>
        /// Represents the exchange rate of the apply from document
        /// </summary>
        public decimal ApplyFromExchangeRate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromExchangeRate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromExchangeRate : HistoryApply.ApplyFromExchangeRate;
            }
        }

        /// <summary>
        /// Represents the multi currency transaction state of the apply from document
        /// </summary>
        public short ApplyFromMcTransactionState
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromMcTransactionState :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromMcTransactionState : HistoryApply.ApplyFromMcTransactionState;
            }
        }

        /// <summary>
        /// Represents the rate calculation method of apply from document.
        /// </summary>
        public short ApplyFromRateCalcMethod
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromRateCalcMethod :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromRateCalcMethod : HistoryApply.ApplyFromRateCalcMethod;
            }
        }

        /// <summary>
        /// Represents the write off amount of the apply from document
        /// </summary>
        public decimal ApplyFromWriteOffAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromWriteOffAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromWriteOffAmount : HistoryApply.ApplyFromWriteOffAmount;
            }
        }

        /// <summary>
        /// Represents the applied amount
        /// </summary>
        public decimal AppliedAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.AppliedAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.AppliedAmount : HistoryApply.AppliedAmount;
            }
        }

        /// <summary>
        /// Represents the description of the apply from document
        /// </summary>
        public string ApplyFromDescription { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDescription : null; } }

        /// <summary>
        /// Represents the document amount of the apply from document
        /// </summary>
        public decimal ApplyFromDocumentAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromDocumentAmount : 0; } }

        /// <summary>
        /// Represents multi currency indicator of apply from document
        /// </summary>
        public int ApplyFromIsMcTrx { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromIsMcTrx : 0; } }

        /// <summary>
        /// Represents the original document amount of the apply from document
        /// </summary>
        public decimal ApplyFromOrigDocAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromOrigDocAmount : 0; } }

        /// <summary>
        /// Represents the description of the apply to document
        /// </summary>
        public string ApplyToDescription { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDescription : null; } }

        /// <summary>
        /// Represents the discount due date of the apply to document
        /// </summary>
        public DateTime ApplyToDiscountDate { get { return DocumentState == DocumentState.Work ? DateTimeHelpers.GetMinDate() : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDiscountDate : DateTimeHelpers.GetMinDate(); } }

        /// <summary>
        /// Represents the document amount of the apply to document
        /// </summary>
        public decimal ApplyToDocumentAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDocumentAmount : 0; } }

        /// <summary>
        /// Represents the due date of the apply to document
        /// </summary>
        public DateTime ApplyToDueDate { get { return DocumentState == DocumentState.Work ? DateTimeHelpers.GetMinDate() : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDueDate : DateTimeHelpers.GetMinDate(); } }

        /// <summary>
        /// Represents multi currency indicator of apply to document
        /// </summary>
        public int ApplyToIsMcTrx { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToIsMcTrx : 0; } }

        /// <summary>
        /// Represents the original document amount of the apply to document
        /// </summary>
        public decimal ApplyToOrigDocAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToOrigDocAmount : 0; } }

        /// <summary>
        /// Represents the gl posting date of the apply from document
        /// </summary>
        public DateTime ApplyFromGlPostingDate
        {
            get
            {
                // The open row has no apply-from GL posting date, so the Open state returns the
                // minimum date instead of a stored value.
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromGlPostingDate :
                    DocumentState == DocumentState.Open ? DateTimeHelpers.GetMinDate() : HistoryApply.ApplyFromGlPostingDate;
            }
        }

        /// <summary>
        /// Represents the gl posting date of the apply to document
        /// </summary>
        public DateTime ApplyToGlPostingDate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToGlPostingDate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToGlPostingDate : HistoryApply.ApplyToGlPostingDate;
            }
        }

        /// <summary>
        /// Represents the date of the document to which the payment is applied
        /// </summary>
        public DateTime ApplyToDocumentDate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToDocumentDate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDocumentDate : HistoryApply.ApplyToDocumentDate;
            }
        }

        /// <summary>
        /// Represents the document number of the document to which the payment is applied
        /// </summary>
        public string ApplyToDocumentNumber
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToDocumentNumber :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDocumentNumber : HistoryApply.ApplyToDocumentNumber;
            }
        }

        /// <summary>
        /// Represents the document type to which the payment is applied.
        /// </summary>
        public DocumentType? ApplyToDocumentType
        {
            get
            {
                // This is nullable, unlike DocumentType. The value comes straight from the
                // selected row, so callers must handle null in every state.
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToDocumentType :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDocumentType : HistoryApply.ApplyToDocumentType;
            }
        }

        /// <summary>
        /// Represents the denomination exchange rate of the document to which the payment is applied
        /// </summary>
        public decimal ApplyToDenominationExchangeRate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToDenominationExchangeRate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToDenominationExchangeRate : HistoryApply.ApplyToDenominationExchangeRate;
            }
        }

        /// <summary>
        /// Represents the exchange rate of the document to which the payment is applied
        /// </summary>
        public decimal ApplyToExchangeRate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToExchangeRate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToExchangeRate : HistoryApply.ApplyToExchangeRate;
            }
        }

        /// <summary>
        /// Represents the MC Transaction State of the document to which the payment is applied
        /// </summary>
        public short ApplyToMcTransactionState
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToMcTransactionState :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToMcTransactionState : HistoryApply.ApplyToMcTransactionState;
            }
        }

        /// <summary>
        /// Represents the rate calculation method of the document to which the payment is applied
        /// </summary>
        public short ApplyToRateCalcMethod
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToRateCalcMethod :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToRateCalcMethod : HistoryApply.ApplyToRateCalcMethod;
            }
        }

        /// <summary>
        /// Represents the voucher number of the document to which the payment is applied
        /// </summary>
        public string ApplyToVoucherNumber
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToVoucherNumber :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToVoucherNumber : HistoryApply.ApplyToVoucherNumber;
            }
        }

        /// <summary>
        /// Represents the apply from document round amount
        /// </summary>
        public decimal ApplyFromRoundAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromRoundAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromRoundAmount : HistoryApply.ApplyFromRoundAmount;
            }
        }

        /// <summary>
        /// Represents the apply to document round amount
        /// </summary>
        public decimal ApplyToRoundAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToRoundAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToRoundAmount : HistoryApply.ApplyToRoundAmount;
            }
        }

        /// <summary>
        /// Represents the apply to round discount
        /// </summary>
        public decimal ApplyToRoundDiscount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyToRoundDiscount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyToRoundDiscount : HistoryApply.ApplyToRoundDiscount;
            }
        }

        /// <summary>
        /// Represents the source of the batch from which the payment is coming from
        /// </summary>
        public string BatchSource
        {
            get
            {
                // The open row carries its own batch source. The Work and History states take it
                // from the parent Document instead, so Document must be set for them.
                return DocumentState == DocumentState.Work ? Document.BatchSource :
                    DocumentState == DocumentState.Open ? OpenOpenApply.BatchSource : Document.BatchSource;
            }
        }

        /// <summary>
        /// Represents the credit 1099 amount
        /// </summary>
        public decimal Credit1099Amount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Credit1099Amount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Credit1099Amount :
                      HistoryApply.Credit1099Amount;
            }
        }

        /// <summary>
        /// Represents the currency id of the apply
        /// </summary>
        public string CurrencyId
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.CurrencyId :
                    DocumentState == DocumentState.Open ? OpenOpenApply.CurrencyId : HistoryApply.CurrencyId;
            }
        }

        /// <summary>
        /// Represents the currency index of the apply
        /// </summary>
        public short CurrencyIndex
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.CurrencyIndex :
                    DocumentState == DocumentState.Open ? OpenOpenApply.CurrencyIndex : HistoryApply.CurrencyIndex;
            }
        }

        /// <summary>
        /// Represents the date of the apply
        /// </summary>
        public DateTime Date
        {
            get
            {
                // The open row has no separate apply date, so the Open state returns its
                // DocumentDate. Date and DocumentDate are therefore equal in that state.
                return DocumentState == DocumentState.Work ? WorkOpenApply.Date :
                    DocumentState == DocumentState.Open ? OpenOpenApply.DocumentDate : HistoryApply.Date;
            }
        }

        /// <summary>
        /// Represents the decimal places currency assigned to the apply
        /// </summary>
        public DecimalPlacesCurrency DecimalPlacesCurrency
        {
            get
            {
                // Only the open row stores decimal places. Work, History and All report
                // DecimalPlacesCurrency.Zero, which reflects no stored value.
                return DocumentState == DocumentState.Work ? DecimalPlacesCurrency.Zero
                    : DocumentState == DocumentState.Open ? OpenOpenApply.DecimalPlacesCurrency : DecimalPlacesCurrency.Zero;
            }
        }

        /// <summary>
        /// Represents the default 1099 box number of the apply
        /// </summary>
        public Default1099BoxNumber Default1099BoxNumber
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Default1099BoxNumber :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Default1099BoxNumber : HistoryApply.Default1099BoxNumber;
            }
        }

        /// <summary>
        /// Represents the default 1099 type of the apply
        /// </summary>
        public Default1099Type? Default1099Type
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Default1099Type :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Default1099Type : HistoryApply.Default1099Type;
            }
        }

        /// <summary>
        /// Represents the available discount taken of the apply
        /// </summary>
        public decimal DiscountAvailableTaken
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.DiscountAvailableTaken :
                    DocumentState == DocumentState.Open ? OpenOpenApply.DiscountAvailableTaken : HistoryApply.DiscountAvailableTaken;
            }
        }

        /// <summary>
        /// Represents the discount taken amount of the apply
        /// </summary>
        public decimal DiscountTakenAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.DiscountTakenAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.DiscountTakenAmount : HistoryApply.DiscountTakenAmount;
            }
        }

        /// <summary>
        /// Represents the document date of the apply
        /// </summary>
        public DateTime DocumentDate
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.DocumentDate :
                    DocumentState == DocumentState.Open ? OpenOpenApply.DocumentDate : HistoryApply.DocumentDate;
            }
        }

        /// <summary>
        /// Represents the document type of the apply
        /// </summary>
        public DocumentType DocumentType
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.DocumentType :
                    DocumentState == DocumentState.Open ? OpenOpenApply.DocumentType : HistoryApply.DocumentType;
            }
        }

        /// <summary>
        /// Represents the apply from document currency id
        /// </summary>
        public string ApplyFromCurrencyId
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.ApplyFromCurrencyId :
                    DocumentState == DocumentState.Open ? OpenOpenApply.ApplyFromCurrencyId : HistoryApply.ApplyFromCurrencyId;
            }
        }

        /// <summary>
        /// Represents the posting date of the apply
        /// </summary>
        public DateTime GlPostingDate
        {
            get
            {
                // This works like ApplyFromGlPostingDate: the Open state has no GL posting date of
                // its own and returns the minimum date.
                return DocumentState == DocumentState.Work ? WorkOpenApply.GlPostingDate :
                    DocumentState == DocumentState.Open ? DateTimeHelpers.GetMinDate() : HistoryApply.GlPostingDate;
            }
        }

        /// <summary>
        /// Represents the discount amount on GST
        /// </summary>
        public decimal GstDiscountAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.GstDiscountAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.GstDiscountAmount : HistoryApply.GstDiscountAmount;
            }
        }

        /// <summary>
        /// Represents whether the apply document is multi currency document
        /// </summary>
        public int IsMcTransaction { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.IsMcTrx : 0; } }

        /// <summary>
        /// Represents the key of the original apply which created this one
        /// </summary>
        public string KeySource { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.KeySource : null; } }

        /// <summary>
        /// Represents the user Id who modified the document
        /// </summary>
        public string ModifiedUserId { get { return DocumentState == DocumentState.Work ? Document.ModifiedUserId : DocumentState == DocumentState.Open ? OpenOpenApply.ModifiedUserId : Document.ModifiedUserId; } }

        /// <summary>
        /// Represents the date when the document record was modified last
        /// </summary>
        public DateTime ModifiedDate { get { return DocumentState == DocumentState.Work ? DateTimeHelpers.GetMinDate() : DocumentState == DocumentState.Open ? OpenOpenApply.ModifiedDate : DateTimeHelpers.GetMinDate(); } }

        /// <summary>
        /// Represents the originating apply from round amount
        /// </summary>
        public decimal OriginatingApplyFromRoundAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingApplyFromRoundAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingApplyFromRoundAmount : HistoryApply.OriginatingApplyFromRoundAmount;
            }
        }

        /// <summary>
        /// Represents the originating apply to round amount
        /// </summary>
        public decimal OriginatingApplyToRoundAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingApplyToRoundAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingApplyToRoundAmount : HistoryApply.OriginatingApplyToRoundAmount;

            }
        }

        /// <summary>
        /// Represents the originating apply to round discount
        /// </summary>
        public decimal OriginatingApplyToRoundDiscount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingApplyToRoundDiscount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingApplyToRoundDiscount : HistoryApply.OriginatingApplyToRoundDiscount;
            }
        }

        /// <summary>
        /// Represents the originating applied amount
        /// </summary>
        public decimal OriginatingAppliedAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingAppliedAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingAppliedAmount : HistoryApply.OriginatingAppliedAmount;
            }
        }

        /// <summary>
        /// Represents the originating discount available taken
        /// </summary>
        public decimal OriginatingDiscountAvailableTaken
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingDiscountAvailableTaken :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingDiscountAvailableTaken : HistoryApply.OriginatingDiscountAvailableTaken;
            }
        }

        /// <summary>
        /// Represents the originating discount taken amount
        /// </summary>
        public decimal OriginatingDiscountTakenAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingDiscountTakenAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingDiscountTakenAmount : HistoryApply.OriginatingDiscountTakenAmount;
            }
        }

        /// <summary>
        /// Represents the originating write off amount
        /// </summary>
        public decimal OriginatingWriteOffAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.OriginatingWriteOffAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.OriginatingWriteOffAmount : HistoryApply.OriginatingWriteOffAmount;
            }
        }

        /// <summary>
        /// Represents the payment figure to be printed on the payment stub of the remittance
        /// </summary>
        public string PaymentToPrintOnStub { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.PaymentToPrintOnStub : null; } }

        /// <summary>
        /// Represents the binary value of the distribution messages
        /// </summary>
        public byte[] PmDistributionMessages { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.PmDistributionMessages : null; } }

        /// <summary>
        /// Represents whether the transaction has been posted or not
        /// </summary>
        public bool Posted
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Posted :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Posted : HistoryApply.Posted;
            }
        }

        /// <summary>
        /// Represents the posting date of the apply
        /// </summary>
        public DateTime PostedDate { get { return DocumentState == DocumentState.Work ? Document.PostedDate : DocumentState == DocumentState.Open ? OpenOpenApply.PostedDate : Document.PostedDate; } }

        /// <summary>
        /// Represents the pps amount deducted
        /// </summary>
        public decimal PpsAmountDeducted
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.PpsAmountDeducted :
                    DocumentState == DocumentState.Open ? OpenOpenApply.PpsAmountDeducted : HistoryApply.PpsAmountDeducted;
            }
        }

        /// <summary>
        /// Represents the revaluation status
        /// </summary>
        public int RevaluationStatus
        {
            get
            {
                // The open row has no revaluation status, so the Open state always reports 0.
                return DocumentState == DocumentState.Work ? WorkOpenApply.RevaluationStatus :
                    DocumentState == DocumentState.Open ? 0 : HistoryApply.RevaluationStatus;
            }
        }

        /// <summary>
        /// Represents the user id who posted the transaction
        /// </summary>
        public string PostedUserId { get { return DocumentState == DocumentState.Work ? Document.PostedUserId : DocumentState == DocumentState.Open ? OpenOpenApply.PostedUserId : Document.PostedUserId; } }

        /// <summary>
        /// Represents the rate calculation method of the apply
        /// </summary>
        public int RateCalcMethod { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.RateCalcMethod : 0; } }

        /// <summary>
        /// Represents the realized gain / loss amount
        /// </summary>
        public decimal RealizedGainLossAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.RealizedGainLossAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.RealizedGainLossAmount : HistoryApply.RealizedGainLossAmount;
            }
        }

        /// <summary>
        /// Represents whether the payment is selected to print or not
        /// </summary>
        public bool SelectedToPrint
        {
            get
            {
                // Only the Work state consults the payment apply work row, and a missing row
                // counts as false. Open, History and All always report true.
                return DocumentState == DocumentState.Work ? PaymentApplyWork?.SelectedToPrint == true : true;
            }
        }

        /// <summary>
        /// Represents the settled gain credit currency transaction amount
        /// </summary>
        public decimal SettledGainCreditCurrTrx
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledGainCreditCurrTrx :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledGainCreditCurrTrx : HistoryApply.SettledGainCreditCurrTrx;
            }
        }

        /// <summary>
        /// Represents the settled gain debit currency transaction amount
        /// </summary>
        public decimal SettledGainDebitCurrTrx
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledGainDebitCurrTrx :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledGainDebitCurrTrx : HistoryApply.SettledGainDebitCurrTrx;
            }
        }

        /// <summary>
        /// Represents the settled gain debit discount available currency transaction amount
        /// </summary>
        public decimal SettledGainDebitDiscAvail
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledGainDebitDiscAvail :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledGainDebitDiscAvail : HistoryApply.SettledGainDebitDiscAvail;
            }
        }

        /// <summary>
        /// Represents the settled loss credit currency transaction amount
        /// </summary>
        public decimal SettledLossCreditCurrTrx
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledLossCreditCurrTrx :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledLossCreditCurrTrx : HistoryApply.SettledLossCreditCurrTrx;
            }
        }

        /// <summary>
        /// Represents the settled loss debit currency transaction amount
        /// </summary>
        public decimal SettledLossDebitCurrTrx
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledLossDebitCurrTrx :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledLossDebitCurrTrx : HistoryApply.SettledLossDebitCurrTrx;
            }
        }

        /// <summary>
        /// Represents the settled loss debit discount available currency transaction amount
        /// </summary>
        public decimal SettledLossDebitDiscAvail
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.SettledLossDebitDiscAvail :
                    DocumentState == DocumentState.Open ? OpenOpenApply.SettledLossDebitDiscAvail : HistoryApply.SettledLossDebitDiscAvail;
            }
        }

        /// <summary>
        /// Represents the tax detail id
        /// </summary>
        public string TaxDetailId
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.TaxDetailId :
                    DocumentState == DocumentState.Open ? OpenOpenApply.TaxDetailId : HistoryApply.TaxDetailId;
            }
        }

        /// <summary>
        /// Represents the 1099 amount
        /// </summary>
        public decimal Ten99Amount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Ten99Amount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Ten99Amount : HistoryApply.Ten99Amount;
            }
        }

        /// <summary>
        /// Represents the time in hh:mm:ss
        /// </summary>
        public DateTime Time
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.Time :
                    DocumentState == DocumentState.Open ? OpenOpenApply.Time : HistoryApply.Time;
            }
        }

        /// <summary>
        /// Represents the unposted pps amount deducted
        /// </summary>
        public decimal UnpostedPpsAmountDeducted { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.UnpostedPpsAmountDeducted : 0; } }

        /// <summary>
        /// Represents the unposted discount taken amount
        /// </summary>
        public decimal UnpostedDiscountTakenAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.UnpostedDiscountTakenAmount : 0; } }

        /// <summary>
        /// Represents the unposted gst discount amount
        /// </summary>
        public decimal UnpostedGstDiscountAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.UnpostedGstDiscountAmount : 0; } }

        /// <summary>
        /// Represents the unposted write off amount
        /// </summary>
        public decimal UnpostedWriteOffAmount { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.UnpostedWriteOffAmount : 0; } }

        /// <summary>
        /// Represents the user id of the user who created the apply
        /// </summary>
        public string UserId { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.UserId : null; } }

        /// <summary>
        /// Represents the vendor address code remit to
        /// </summary>
        public string VendorAddressCodeRemitTo { get { return DocumentState == DocumentState.Work ? null : DocumentState == DocumentState.Open ? OpenOpenApply.VendorAddressCodeRemitTo : null; } }

        /// <summary>
        /// Represents the voucher number of the apply
        /// </summary>
        public string VoucherNumber
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.VoucherNumber :
                    DocumentState == DocumentState.Open ? OpenOpenApply.VoucherNumber : HistoryApply.VoucherNumber;
            }
        }

        /// <summary>
        /// Represents the vendor id of the apply
        /// </summary>
        public string VendorId
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.VendorId :
                    DocumentState == DocumentState.Open ? OpenOpenApply.VendorId : HistoryApply.VendorId;
            }
        }

        /// <summary>
        /// Represents the write off amount of the apply
        /// </summary>
        public decimal WriteOffAmount
        {
            get
            {
                return DocumentState == DocumentState.Work ? WorkOpenApply.WriteOffAmount :
                    DocumentState == DocumentState.Open ? OpenOpenApply.WriteOffAmount : HistoryApply.WriteOffAmount;
            }
        }

        /// <summary>
        /// Represents the exchange rate of the apply
        /// </summary>
        public decimal ExchangeRate { get { return DocumentState == DocumentState.Work ? 0 : DocumentState == DocumentState.Open ? OpenOpenApply.ExchangeRate : 0; } }

        /// <summary>
        /// Constructor that initializes the model with the parent payment document
        /// </summary>
        /// <param name="pmDocument">Parent payment document</param>
        public PmDocumentApply(PmDocument pmDocument = null)
        {
            // Document may be null. DocumentState stays All until one of the row setters receives
            // a non-null value.
            Document = pmDocument;
        }

        /// <summary>
        /// Returns the PmDocumentApply record
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="applyToVoucherNumber">Apply to voucher number</param>
        /// <param name="applyToDocumentType">Apply to document type</param>
        /// <param name="voucherNumber">Voucher number of the apply from document</param>
        /// <param name="documentType">Document type of the apply from document</param>
        public static PmDocumentApply Get(SqlConnection connection, string applyToVoucherNumber, DocumentType applyToDocumentType,
            string voucherNumber, DocumentType documentType)
        {
            // The parent document is loaded by the apply-from key before any apply row is read. It
            // is attached even when no apply row is found, but then Get returns null and the
            // object is dropped. In the Work and History states, BatchSource, ModifiedUserId,
            // PostedDate and PostedUserId read this Document, so it must be non-null for those
            // properties.
            var apply = new PmDocumentApply(PmDocument.Get(connection, documentType, voucherNumber));
            using (var ctx = new CompanyModel(connection))
            {
                // The tables are searched in a fixed order: work first, then open, then history. A
                // hit in an earlier table sets DocumentState and stops the later lookups, so at
                // most one of the three rows is loaded. If several rows match the four-part key,
                // only the first is used.
                apply.WorkOpenApply = ctx.PmAppliesWorkOpen.Where(pm => pm.DocumentType == documentType && pm.VoucherNumber == voucherNumber &&
                    pm.ApplyToVoucherNumber == applyToVoucherNumber && pm.ApplyToDocumentType == applyToDocumentType).FirstOrDefault();
                // The payment apply work row is looked up only after a work apply row is found. If
                // it is missing, the state is still Work and SelectedToPrint reads false.
                if (apply.DocumentState == DocumentState.Work)
                    apply.PaymentApplyWork = ctx.PmPaymentAppliesWork.Where(ap => ap.ApplyToVoucherNumber == applyToVoucherNumber && ap.ApplyToDocumentType == applyToDocumentType &&
                        ap.ApplyFromVoucherNumber == voucherNumber && ap.ApplyFromDocumentType == documentType).FirstOrDefault();
                // Open rows are read only when no work row matched. Once assigned, a non-null
                // result switches the state to Open.
                if (apply.DocumentState != DocumentState.Work)
                    apply.OpenOpenApply = ctx.PmAppliesOpenOpen.Where(pm => pm.DocumentType == documentType && pm.VoucherNumber == voucherNumber &&
                        pm.ApplyToVoucherNumber == applyToVoucherNumber && pm.ApplyToDocumentType == applyToDocumentType).FirstOrDefault();
                // History is the last fallback. A null result here leaves the state at All.
                if (apply.DocumentState != DocumentState.Work && apply.DocumentState != DocumentState.Open)
                    apply.HistoryApply = ctx.PmAppliesHistory.Where(pm => pm.DocumentType == documentType && pm.VoucherNumber == voucherNumber &&
                        pm.ApplyToVoucherNumber == applyToVoucherNumber && pm.ApplyToDocumentType == applyToDocumentType).FirstOrDefault();
            }
            // DocumentState stays All only when none of the three tables held a matching row. That
            // is the signal for "not found".
            return apply.DocumentState == DocumentState.All ? null : apply;
        }

        /// <summary>
        /// Returns the all PmDocumentApply records
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="documentType">Document type</param>
        /// <param name="voucherNumber">Voucher Number</param>
        /// <param name="batchNumber">Batch Number</param>
        public static List<PmDocumentApply> GetForDocument(SqlConnection connection, DocumentType documentType, string voucherNumber, string batchNumber = null)
        {
            // If no document matches the type, voucher and batch, the overload below returns null.
            var pmDocument = PmDocument.Get(connection, documentType, voucherNumber, batchNumber, false, false, false);
            return GetForDocument(connection, pmDocument);
        }

        /// <summary>
        /// Returns the PmDocumentApply records relative to the parent PmDocument provided
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="pmDocument">Payment document</param>
        public static List<PmDocumentApply> GetForDocument(SqlConnection connection, PmDocument pmDocument)
        {
            // A missing document gives null rather than an empty list, so callers must check for
            // both.
            if (pmDocument == null)
                return null;

            // Both ToList calls in each case must run inside this using block. If the final ToList
            // were dropped, the deferred Select would run its per-row lookups against a context
            // that has already been disposed.
            using (var ctx = new CompanyModel(connection))
            {
                // The table is chosen from the parent document's state, not per row, so every
                // returned apply carries the same DocumentState as the document. A document in the
                // Open state yields only open rows, even if work or history rows exist for the
                // same voucher.
                switch (pmDocument.DocumentState)
                {
                    case DocumentState.Work:
                        // The filter reads as (apply-from matches) OR (apply-to matches), because
                        // && binds tighter than ||. Each row where the document is on either side
                        // of the apply is returned once. Every row gets the given document as
                        // Document, even when that document is the apply-to side, whereas Get
                        // always attaches the apply-from document. ToList loads the matching rows
                        // before the projection, and a separate PmPaymentAppliesWork lookup then
                        // runs for each row. A row with no payment apply match keeps
                        // PaymentApplyWork null and reads SelectedToPrint as false.
                        return ctx.PmAppliesWorkOpen.Where(d => d.VoucherNumber == pmDocument.VoucherNumber && d.DocumentType == pmDocument.DocumentType ||
                          d.ApplyToVoucherNumber == pmDocument.VoucherNumber && d.ApplyToDocumentType == pmDocument.DocumentType).ToList().
                          Select(d => new PmDocumentApply(pmDocument) { WorkOpenApply = d, PaymentApplyWork = ctx.PmPaymentAppliesWork.Where(ap => ap.ApplyToVoucherNumber == d.ApplyToVoucherNumber &&
                            ap.ApplyToDocumentType == d.ApplyToDocumentType && ap.ApplyFromVoucherNumber == d.VoucherNumber && ap.ApplyFromDocumentType == d.DocumentType).FirstOrDefault() }).ToList();
                    case DocumentState.Open:
                        // This uses the same either-side filter as the work case. Open rows need
                        // no second lookup, so each row maps directly to an apply in the Open
                        // state.
                        return ctx.PmAppliesOpenOpen.Where(d => d.VoucherNumber == pmDocument.VoucherNumber && d.DocumentType == pmDocument.DocumentType ||
                          d.ApplyToVoucherNumber == pmDocument.VoucherNumber && d.ApplyToDocumentType == pmDocument.DocumentType).ToList().
                          Select(d => new PmDocumentApply(pmDocument) { OpenOpenApply = d }).ToList();
                    case DocumentState.History:
                        // History rows use the same either-side filter. Each resulting apply is in
                        // the History state, so the Document-backed properties read the given
                        // document.
                        return ctx.PmAppliesHistory.Where(d => d.VoucherNumber == pmDocument.VoucherNumber && d.DocumentType == pmDocument.DocumentType ||
                          d.ApplyToVoucherNumber == pmDocument.VoucherNumber && d.ApplyToDocumentType == pmDocument.DocumentType).ToList().
                          Select(d => new PmDocumentApply(pmDocument) { HistoryApply = d }).ToList();
                    // DocumentState.All, or any other state with no table of its own, is rejected
                    // with an exception rather than an empty list.
                    default:
                        // The state is formatted into the message so the unsupported value shows
                        // in the exception text.
                        throw new NotImplementedException(String.Format("Document State {0} is not supported in getting apply information", pmDocument.DocumentState));
                }
            }
        }
    }
}
