namespace Zalvario.Purchasing
{
    /// <summary>
    /// Defines the payee's legal entity type. Refer to the Australian Tax Office (ATO) website for further information.
    /// </summary>
    public enum WithholdingEntityType : short
    {
        /// <summary>
        /// I - Individual.
        /// </summary>
        IIndividual = 1,
        /// <summary>
        /// C - Corporation.
        /// </summary>
        CCorporation = 2,
        /// <summary>
        /// P - Partnership.
        /// </summary>
        PPartnership = 3,
        /// <summary>
        /// T - Trust.
        /// </summary>
        TTrust = 4,
        /// <summary>
        /// S - Superannuation fund.
        /// </summary>
        SSuperannuationFund = 5,
        /// <summary>
        /// G - Government organisation.
        /// </summary>
        GGovernmentOrganisation = 6,
        /// <summary>
        /// O- Other non-individual.
        /// </summary>
        OOtherNonIndividual = 7
    }
}
