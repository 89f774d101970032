namespace Zalvario.Purchasing
{
    /// <summary>
    /// Select the form used for the payee's withholding declaration.  Refer to the Australian Tax Office (ATO) website for further information.
    /// </summary>
    public enum WithholdingFormType : short
    {
        /// <summary>
        /// Individual non-business.
        /// </summary>
        IndividualNonBusiness = 1,
        /// <summary>
        /// Voluntary agreement.
        /// </summary>
        VoluntaryAgreement = 2,
        /// <summary>
        /// Labour hire / other specified payments.
        /// </summary>
        LabourHireOtherSpecifiedPayments = 3,
        /// <summary>
        /// PSI - Personal services attributed income.
        /// </summary>
        PersonalServicesAttributedIncome = 4
    }
}
