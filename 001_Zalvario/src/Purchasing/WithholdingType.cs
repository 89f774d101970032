namespace Zalvario.Purchasing
{
    /// <summary>
    /// Refer to the Australian Tax Office (ATO) for further information.
    /// </summary>
    public enum WithholdingType : short
    {
        /// <summary>
        /// W1/W2: Withholding from salary, wages and other payments.
        /// </summary>
        W1W2SalaryWagesOtherPayments = 1,
        /// <summary>
        /// W3: Withholding from investment distributions.
        /// </summary>
        W3WithheldFromInvestmentDistributions = 2,
        /// <summary>
        /// W4: Withholding from payments where an ABN was not quoted.
        /// </summary>
        W4NoAbn = 3,
        /// <summary>
        /// Non-resident withholding.
        /// </summary>
        NonResidentWithholding = 4
    }
}
