/*
 * Entity Framework context over the company database, exposing one DbSet per mapped table. Callers
 * such as Address.Get and Batch.Get open it per query inside a using block, usually on a
 * connection they already hold.
 */
using System.Data.Entity;
using Zalvario.Common.Classes;
using Zalvario.Gp.Financial;
using Zalvario.Gp.Purchasing;

namespace Zalvario.Gp.Company
{
    [DbConfigurationType(typeof(EfConfiguration))]
    internal class CompanyModel : DbContext
    {
        /// <summary>
        /// The default looks up a connection string named CompanyModel in the application
        /// configuration.
        /// </summary>
        public CompanyModel(string nameOrConnectionString = "name=CompanyModel")
            : base(nameOrConnectionString)
        {
            // A null initializer stops EF from creating, checking or migrating the database, so
            // the existing tables are used as they stand.
            Database.SetInitializer<CompanyModel>(null);
        }

        /// <summary>
        /// Passing false means disposing the context leaves the caller's connection undisposed,
        /// which lets Batch.Get open several contexts in turn on one connection.
        /// </summary>
        public CompanyModel(global::System.Data.SqlClient.SqlConnection connection) : base(connection, false)
        {
            Database.SetInitializer<CompanyModel>(null);
        }

        public virtual DbSet<SySystemDb> SystemSetting { get; set; }
        public virtual DbSet<McSetp> MultiCurrencySetup { get; set; }
        public virtual DbSet<PmVendorMstr> Vendors { get; set; }
        public virtual DbSet<BatchHeaders> Batches { get; set; }
        public virtual DbSet<PmPaymentWork> PmPaymentWorkDocuments { get; set; }
        public virtual DbSet<PmTransactionWork> PmTransactionWorkDocuments { get; set; }
        public virtual DbSet<PmTransactionOpen> PmOpenDocuments { get; set; }
        public virtual DbSet<PmPaidTransactionHist> PmHistoricDocuments { get; set; }
        public virtual DbSet<PmKeyMstr> PmKeys { get; set; }
        public virtual DbSet<McPmTransactions> McPmTransactions { get; set; }
        public virtual DbSet<PmDistributionWorkOpen> PmWorkOpenDistributions { get; set; }
        public virtual DbSet<PmDistributionOpenOpen> PmOpenOpenDistributions { get; set; }
        public virtual DbSet<PmDistributionHistory> PmHistoryDistributions { get; set; }
        public virtual DbSet<PmPaymentApplyWork> PmPaymentAppliesWork { get; set; }
        public virtual DbSet<PmApplyToWorkOpen> PmAppliesWorkOpen { get; set; }
        public virtual DbSet<PmApplyToOpenOpen> PmAppliesOpenOpen { get; set; }
        public virtual DbSet<PmApplyToHist> PmAppliesHistory { get; set; }
        public virtual DbSet<CmBankMstr> Banks { get; set; }
        public virtual DbSet<CmCheckbookMstr> Checkbooks { get; set; }
        public virtual DbSet<GlAccountMstr> GlAccounts { get; set; }
        public virtual DbSet<GlAccountIndexMstr> GlAccountIndexes { get; set; }
        public virtual DbSet<SyLocationMstr> CompanyAddreses { get; set; }

        /// <summary>
        /// Left empty: no fluent configuration is added, so attributes and EF conventions decide
        /// every mapping.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
        }
    }
}
