/*
 * Wraps a location row from the company database in a read-only Address object. Get opens a
 * CompanyModel context on the caller's connection, finds the location by id and returns a wrapper
 * whose properties all read straight through to that row.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Zalvario.Gp.Company;

namespace Zalvario.Company
{
    public class Address
    {
        /// <summary>
        /// Every public property dereferences this row, so an Address whose LocationMaster is null
        /// throws on any property read; Get never returns such an instance.
        /// </summary>
        internal SyLocationMstr LocationMaster { get; set; }
        public Int16 CompanyId => LocationMaster.CompanyId;
        public string LocationId => LocationMaster.LocationId;
        public string LocationName => LocationMaster.LocationName;
        public string AddressCode => LocationMaster.AddressCode;
        public string AddressContact => LocationMaster.AddressContact;
        public string Address1 => LocationMaster.Address1;
        public string Address2 => LocationMaster.Address2;
        public string Address3 => LocationMaster.Address3;
        public string City => LocationMaster.City;
        public string County => LocationMaster.County;
        public string State => LocationMaster.State;
        public string ZipCode => LocationMaster.ZipCode;
        public string Country => LocationMaster.Country;
        public string Phone1 => LocationMaster.Phone1;
        public string Phone2 => LocationMaster.Phone2;
        public string Phone3 => LocationMaster.Phone3;
        public string FaxNumber => LocationMaster.FaxNumber;
        public string ChangeBy => LocationMaster.ChangeBy;
        public DateTime ChangeDate => LocationMaster.ChangeDate;
        public decimal NoteIndex => LocationMaster.NoteIndex;
        public string CountryCode => LocationMaster.CountryCode;

        public static Address Get(SqlConnection connection, string locationId)
        {
            using (var model = new CompanyModel(connection))
            {
                var returnValue = new Address();
                // Matches on LocationId only, while the table key also includes CompanyId; if
                // several companies share an id, whichever row the query yields first is the one
                // used.
                returnValue.LocationMaster = model.CompanyAddreses.Where(a => a.LocationId == locationId).FirstOrDefault();
                if (returnValue.LocationMaster == null)
                    return null;
                return returnValue;
            }

        }
    }
}
