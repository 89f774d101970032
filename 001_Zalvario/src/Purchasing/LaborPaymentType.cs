namespace Zalvario.Purchasing
{
    /// <summary>
    /// Indicates whether the payment is for labour hire or for other specified payments.
    /// </summary>
    public enum LaborPaymentType : short
    {
        /// <summary>
        /// 01 - Labour hire.
        /// </summary>
        Zero01LabourHire = 1,
        /// <summary>
        /// 02 - Other specified payments.
        /// </summary>
        Zero02OtherSpecifiedPayments = 2
    }
}
