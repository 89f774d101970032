/*
 * Maps one location row of table SY00600 for Entity Framework, exposed as
 * CompanyModel.CompanyAddreses and wrapped read-only by Address. A row is keyed by company id and
 * location id together. String columns are fixed-width char columns whose length limits are given
 * by MaxLength.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Zalvario.Gp.Company
{
    [Table("SY00600")]
    internal class SyLocationMstr
    {
        [Column("ADDRESS1", TypeName = "char")]
        [MaxLength(61)]
        public string Address1 { get; set; }

        [Column("ADDRESS2", TypeName = "char")]
        [MaxLength(61)]
        public string Address2 { get; set; }

        [Column("ADDRESS3", TypeName = "char")]
        [MaxLength(61)]
        public string Address3 { get; set; }

        [Column("ADRSCODE", TypeName = "char")]
        [MaxLength(15)]
        public string AddressCode { get; set; }

        [Column("ADRCNTCT", TypeName = "char")]
        [MaxLength(61)]
        public string AddressContact { get; set; }

        [Column("CHANGEBY_I", TypeName = "char")]
        [MaxLength(15)]
        public string ChangeBy { get; set; }

        /// <summary>
        /// Non-nullable, so an unset instance holds DateTime.MinValue.
        /// </summary>
        [Column("CHANGEDATE_I", TypeName = "datetime")]
        public DateTime ChangeDate { get; set; }

        [Column("CITY", TypeName = "char")]
        [MaxLength(35)]
        public string City { get; set; }

        /// <summary>
        /// First part of the composite key (Order 0); Address.Get filters on LocationId alone and
        /// does not use this.
        /// </summary>
        [Key]
        [Column("CMPANYID", TypeName = "smallint", Order = 0)]
        public Int16 CompanyId { get; set; }

        [Column("COUNTRY", TypeName = "char")]
        [MaxLength(61)]
        public string Country { get; set; }

        /// <summary>
        /// Stored in column CCode, separately from the Country column.
        /// </summary>
        [Column("CCode", TypeName = "char")]
        [MaxLength(7)]
        public string CountryCode { get; set; }

        [Column("COUNTY", TypeName = "char")]
        [MaxLength(61)]
        public string County { get; set; }

        [Column("FAXNUMBR", TypeName = "char")]
        [MaxLength(21)]
        public string FaxNumber { get; set; }

        /// <summary>
        /// Second part of the key (Order 1); one location id can appear once per company.
        /// </summary>
        [Key]
        [Column("LOCATNID", TypeName = "char", Order = 1)]
        [MaxLength(15)]
        public string LocationId { get; set; }

        [Column("LOCATNNM", TypeName = "char")]
        [MaxLength(31)]
        public string LocationName { get; set; }

        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get; set; }

        [Column("PHONE1", TypeName = "char")]
        [MaxLength(21)]
        public string Phone1 { get; set; }

        [Column("PHONE2", TypeName = "char")]
        [MaxLength(21)]
        public string Phone2 { get; set; }

        [Column("PHONE3", TypeName = "char")]
        [MaxLength(21)]
        public string Phone3 { get; set; }

        [Column("STATE", TypeName = "char")]
        [MaxLength(29)]
        public string State { get; set; }

        [Column("ZIPCODE", TypeName = "char")]
        [MaxLength(11)]
        public string ZipCode { get; set; }

        /// <summary>
        /// Identity value assigned by the server on insert; not part of the key, and only EF sets
        /// it through the private setter.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
