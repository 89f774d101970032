using Zalvario.Common;
using Zalvario.Financial;
using Zalvario.Gp.Financial;
using Zalvario.Sys;
using System;
using System.Data.SqlClient;
using System.Linq;

namespace Zalvario.Gp.Company
{
    /// <summary>
    /// Read-only view over one McSetp row. Every forwarding property dereferences Setup, so on an
    /// instance from the parameterless constructor each of them throws NullReferenceException until
    /// Setup is assigned.
    /// </summary>
    public class MultiCurrencySetup
    {
        internal McSetp Setup { get; set; }

        /// <summary>
        /// Loaded once, at construction, for the functional currency. It is not refreshed if Setup
        /// changes later.
        /// </summary>
        public CurrencySetup CurrencySetup { get; set; }

        /// <summary>
        /// Get a value indicating the functional currency.
        /// </summary>
        public string FunctionalCurrency { get => Setup.FunctionalCurrency; }

        /// <summary>
        /// Get a value indicating the functional currency index.
        /// </summary>
        public short FunctionalCurrencyIndex { get => Setup.FunctionalCurrencyIndex; }

        /// <summary>
        /// Get a value indicating the reporting currency.
        /// </summary>
        public string ReportingCurrency { get => Setup.ReportingCurrency; }

        /// <summary>
        /// Get a value indicating the reporting currency index.
        /// </summary>
        public short ReportingCurrencyIndex { get => Setup.ReportingCurrencyIndex; }

        /// <summary>
        /// Get a value indicating what the rate for the reporting currency is.
        /// </summary>
        public decimal ReportingExchangeRate { get => Setup.ReportingExchangeRate; }

        /// <summary>
        /// Get a value indicating how the reporting currency rate was calculated.
        /// </summary>
        public ReportingRateCalculationMethod ReportingRateCalculationMethod { get => Setup.ReportingRateCalculationMethod; }

        /// <summary>
        /// Get a value indicating whether  new rates are allowed.
        /// </summary>
        public bool AllowNewRates { get => Setup.AllowNewRates; }

        /// <summary>
        /// Get a value indicating the password to allow new rates.
        /// </summary>
        public string AllowNewRatesPassword { get => Setup.AllowNewRatesPassword; }

        /// <summary>
        /// Get a value indicating whether modifying exchange rates is allowed.
        /// </summary>
        public bool AllowModifyRates { get => Setup.AllowModifyRates; }

        /// <summary>
        /// Get a value indicating the password to allow modifying exchange rates.
        /// </summary>
        public string AllowModifyRatesPassword { get => Setup.AllowModifyRatesPassword; }

        /// <summary>
        /// Get a value indicating whether overriding exchange rates is allowed.
        /// </summary>
        public bool AllowOverrideExchangeRates { get => Setup.AllowOverrideExchangeRates; }

        /// <summary>
        /// Get a value indicating the password to override exchange rates.
        /// </summary>
        public string AllowOverrideExchangeRatesPassword { get => Setup.AllowOverrideExchangeRatesPassword; }

        /// <summary>
        /// Get a value indicating whether overriding the rate variance is allowed.
        /// </summary>
        public bool AllowOverrideRateVariance { get => Setup.AllowOverrideRateVariance; }

        /// <summary>
        /// Get a value indicating the password to override rate variance.
        /// </summary>
        public string AllowOverrideRateVariancePassword { get => Setup.AllowOverrideRateVariancePassword; }

        /// <summary>
        /// Get a value indicating whether overriding the reporting rate is allowed.
        /// </summary>
        public bool AllowOverrideReportingRate { get => Setup.AllowOverrideReportingRate; }

        /// <summary>
        /// Get a value indicating the password to override the reporting rate.
        /// </summary>
        public string AllowOverrideReportingRatePassword { get => Setup.AllowOverrideReportingRatePassword; }

        /// <summary>
        /// Get a value indicating the average exchange rate.
        /// </summary>
        public Int16 AverageExchangeRate { get => Setup.AverageExchangeRate; }

        /// <summary>
        /// Get a value indicating the default financial type.
        /// </summary>
        public string DefaultFinancialType { get => Setup.DefaultFinancialType; }

        /// <summary>
        /// Get a value indicating the default sales type.
        /// </summary>
        public string DefaultSalesType { get => Setup.DefaultSalesType; }

        /// <summary>
        /// Get a value indicating the default purchasing type.
        /// </summary>
        public string DefaultPurchaseType { get => Setup.DefaultPurchaseType; }

        /// <summary>
        /// Get a value indicating whether summary history is maintained.
        /// </summary>
        public bool MaintainSummaryHistory { get => Setup.MaintainSummaryHistory; }

        /// <summary>
        /// Get a value indicating the last revaluation date.
        /// </summary>
        public DateTime LastRevaluation { get => Setup.LastRevaluation; }

        /// <summary>
        /// Get a value indicating the last purchasing revaluation date.
        /// </summary>
        public DateTime LastPurchasingRevaluationDate { get => Setup.LastPurchasingRevaluationDate; }

        /// <summary>
        /// Get a value indicating the last sales revaluation date.
        /// </summary>
        public DateTime LastSalesRevaluationDate { get => Setup.LastSalesRevaluationDate; }

        /// <summary>
        /// Get a value indicating the last transaction removal date.
        /// </summary>
        public DateTime LastTransactionRemoval { get => Setup.LastTransactionRemoval; }

        /// <summary>
        /// Get a value indicating the last summary removal date.
        /// </summary>
        public DateTime LastSummaryRemoval { get => Setup.LastSummaryRemoval; }

        public AverageCalculationMethod AverageCalculationMethod { get => Setup.AverageCalculationMethod; }


		/// <summary>
		/// Builds a connection from the string and hands it to the other constructor. This instance
		/// keeps no reference to that connection.
		/// </summary>
		internal MultiCurrencySetup(string connectionString, McSetp mcSetp)
			: this(new SqlConnection(connectionString), mcSetp)
		{
		}

		/// <summary>
		/// mcSetp must not be null, because the currency lookup below reads its FunctionalCurrency.
		/// </summary>
		internal MultiCurrencySetup(SqlConnection connection, McSetp mcSetp)
		{
			Setup = mcSetp;

			// Runs a query on the given connection right away, so the connection must still be
			// usable when this constructor is called.
			CurrencySetup = CurrencySetup.Get(connection, mcSetp.FunctionalCurrency);
		}

		/// <summary>
		/// Leaves Setup and CurrencySetup null.
		/// </summary>
		public MultiCurrencySetup()
		{
		}

		public static MultiCurrencySetup Get(string connectionString)
		{
			// The connection created here belongs to this method and is disposed on return. The
			// result keeps only data already read during construction.
			using (var connection = new SqlConnection(connectionString))
				return Get(connection);
		}

		public static MultiCurrencySetup Get(SqlConnection connection)
		{
			using (var context = new CompanyModel(connection))
			{
				// Only the first row is used. With no row, Get returns null instead of an instance
				// whose properties would throw.
				var multiCurrencySetup = context.MultiCurrencySetup.FirstOrDefault();
				if (multiCurrencySetup == null)
					return null;

				// Constructed inside the using block so the currency lookup runs before the
				// context is disposed.
				return new MultiCurrencySetup(connection, multiCurrencySetup);
			}
		}
	}
}
