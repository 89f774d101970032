/*
 * Maps one row of the MC40200 table, keyed by CurrencyId alone, onto an entity class for an Entity
 * Framework context. Two column groups, CNYSYMAR_1 to _3 and CURTEXT_1 to _3, are each stored as
 * three separate properties. Paired methods give indexed access to each group using indexes 1 to
 * 3: the one-argument form reads a slot, and the two-argument form writes it and returns the value
 * it held before. IncludeSpace wraps the tinyint in _IncludeSpace as a bool, and several smallint
 * columns load as enums.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Zalvario.Sys;

namespace Zalvario.Gp.System
{
    [Table("MC40200")]
    public class McCurrencySetp
    {
        [Column("CRNCYDSC", TypeName = "char")]
        [MaxLength(31)]
        public string CurrencyDescription { get;  set; }

        [Key, Column("CURNCYID", Order = 0, TypeName = "char")]
        [MaxLength(15)]
        public string CurrencyId { get;  set; }

        [Column("CURRNIDX", TypeName = "smallint")]
        public short CurrencyIndex { get;  set; }

        [Column("CURLNGID", TypeName = "smallint")]
        public short CurrencyLanguageId { get;  set; }

        [Column("CRNCYSYM", TypeName = "char")]
        [MaxLength(3)]
        public string CurrencySymbol { get;  set; }

        [Column("CNYSYMAR_1", TypeName = "smallint")]
        public short CurrencySymbolArray_1 { get;  set; }

        [Column("CNYSYMAR_2", TypeName = "smallint")]
        public short CurrencySymbolArray_2 { get;  set; }

        [Column("CNYSYMAR_3", TypeName = "smallint")]
        public short CurrencySymbolArray_3 { get;  set; }

        /// <summary>
        /// Indexes are 1-based to match the _1, _2, _3 suffixes: CurrencySymbolArray(2) returns
        /// CurrencySymbolArray_2, while 0, 4 or any other value throws IndexOutOfRangeException.
        /// Entity Framework maps properties only, so these methods add no column.
        /// </summary>
        public short CurrencySymbolArray(int index)
        {
            switch (index)
            {
                case 1:
                    return CurrencySymbolArray_1;
                case 2:
                    return CurrencySymbolArray_2;
                case 3:
                    return CurrencySymbolArray_3;
                default:
                    throw new IndexOutOfRangeException();
            }
        }
        /// <summary>
        /// Stores the new value and returns the previous one. For example, if CurrencySymbolArray_3
        /// holds 5, CurrencySymbolArray(3, 7) stores 7 and returns 5. An out-of-range index throws
        /// before anything changes.
        /// </summary>
        public short CurrencySymbolArray(int index, short value)
        {
            switch (index)
            {
                case 1:
                    var tempValue1 = CurrencySymbolArray_1;
                    CurrencySymbolArray_1 = value;
                    return tempValue1;
                case 2:
                    var tempValue2 = CurrencySymbolArray_2;
                    CurrencySymbolArray_2 = value;
                    return tempValue2;
                case 3:
                    var tempValue3 = CurrencySymbolArray_3;
                    CurrencySymbolArray_3 = value;
                    return tempValue3;
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        [Column("CYSYMPLC", TypeName = "smallint")]
        public short CurrencySymbolPlacement { get;  set; }

        [Column("CURTEXT_1", TypeName = "char")]
        [MaxLength(25)]
        public string CurrencyText_1 { get;  set; }

        [Column("CURTEXT_2", TypeName = "char")]
        [MaxLength(25)]
        public string CurrencyText_2 { get;  set; }

        [Column("CURTEXT_3", TypeName = "char")]
        [MaxLength(25)]
        public string CurrencyText_3 { get;  set; }

        /// <summary>
        /// Same 1-based scheme as CurrencySymbolArray. A value loaded from the char(25) column
        /// comes back padded with trailing spaces to 25 characters.
        /// </summary>
        public string CurrencyText(int index)
        {
            switch (index)
            {
                case 1:
                    return CurrencyText_1;
                case 2:
                    return CurrencyText_2;
                case 3:
                    return CurrencyText_3;
                default:
                    throw new IndexOutOfRangeException();
            }
        }
        /// <summary>
        /// Swaps in the new text and returns the old text. MaxLength(25) on the backing properties
        /// is checked only when Entity Framework validates the entity on save, not by this method.
        /// </summary>
        public string CurrencyText(int index, string value)
        {
            switch (index)
            {
                case 1:
                    var tempValue1 = CurrencyText_1;
                    CurrencyText_1 = value;
                    return tempValue1;
                case 2:
                    var tempValue2 = CurrencyText_2;
                    CurrencyText_2 = value;
                    return tempValue2;
                case 3:
                    var tempValue3 = CurrencyText_3;
                    CurrencyText_3 = value;
                    return tempValue3;
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Stored as a smallint and loaded as the enum's numeric value. A number the enum does not
        /// define is kept as it is rather than rejected.
        /// </summary>
        [Column("DECPLCUR", TypeName = "smallint")]
        public DecimalPlacesCurrency DecimalPlacesCurrency { get;  set; }

        [Column("DECSYMBL", TypeName = "smallint")]
        public DecimalSymbol DecimalSymbol { get;  set; }

        [Column("ISOCURRC", TypeName = "char")]
        [MaxLength(3)]
        public string IsoCurrencyCode { get;  set; }

        /// <summary>
        /// Mapped byte behind IncludeSpace. LINQ to Entities queries must filter on this field,
        /// because the NotMapped bool cannot be translated.
        /// </summary>
        [Column("INCLSPAC", TypeName = "tinyint")]
        public byte _IncludeSpace { get;  set; }

        /// <summary>
        /// Any nonzero byte reads as true; assigning writes only 1 or 0.
        /// </summary>
        [NotMapped]
        public bool IncludeSpace { get { return _IncludeSpace != 0; } set { _IncludeSpace = (byte)(value ? 1 : 0); } }
        

        [Column("NEGSYMBL", TypeName = "smallint")]
        public NegativeSymbol NegativeSymbol { get;  set; }

        [Column("NGSMAMPC", TypeName = "smallint")]
        public short NegativeSymbolAmountPlacement { get;  set; }

        [Column("NEGSMPLC", TypeName = "smallint")]
        public short NegativeSymbolPlacement { get;  set; }

        [Column("NOTEINDX", TypeName = "decimal")]
        public decimal NoteIndex { get;  set; }

        [Column("THOUSSYM", TypeName = "smallint")]
        public ThousandsSymbol ThousandsSymbol { get;  set; }

        /// <summary>
        /// Database identity filled on insert. It is not part of the key, which is CurrencyId
        /// alone.
        /// </summary>
        [Column("DEX_ROW_ID", TypeName = "int"), DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int DexRowID { get; private set; }
    }
}
