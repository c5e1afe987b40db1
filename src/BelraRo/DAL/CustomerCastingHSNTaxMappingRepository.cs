/*
 * Wraps the stored procedure SP_CustomerCastingHSNTaxMapping for records that link a customer, a
 * casting, an HSN code and a tax template. Every method starts its parameter list with @Parameter
 * set to a mode number: 1 for insert, 2 for update, 3 for delete and 4 for read. It then adds only
 * the fields that the context object actually carries. The three write methods add a return-value
 * parameter and give back the procedure's integer result, and the read method returns the rows as
 * a DataTable.
 */
using System;
using System.Data;
using DAL.Models.Request;
using DAL.Models;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// Gets its database access from the DbContext handed to BaseRepository and declares no fields
    /// of its own.
    /// </summary>
    internal class CustomerCastingHSNTaxMappingRepository : BaseRepository
    {
        public CustomerCastingHSNTaxMappingRepository(DbContext dbContext) : base(dbContext)
        {
        }

        public int InsertCustomerCastingHSNTaxMapping(CustomerCastingHSNTaxMappingContext obj)
        {
            // The mode entry is always sent, but every later entry is conditional. An all-empty
            // context therefore sends only the mode and the return slot.
            var parameterList = new List<Parameter>
            {
                new Parameter("@Parameter" , 1),
            };

            // An empty Guid is handled the same as a missing one, so the parameter is left out of
            // the call instead of being sent as a zero Guid.
            if (obj.CustomerID != null && obj.CustomerID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CustomerID", obj.CustomerID));
            }

            if (obj.CastingID != null && obj.CastingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CastingID", obj.CastingID));
            }

            if (!String.IsNullOrEmpty(obj.HSNCode))
            {
                parameterList.Add(new Parameter("@HSNCode", obj.HSNCode));
            }
            // Nullable values are sent only when HasValue is true. A TaxTemplateId of 0 is
            // therefore still sent, because only presence is checked and not the value.
            if (obj.TaxTemplateId.HasValue)
            {
                parameterList.Add(new Parameter("@TaxTemplateId", obj.TaxTemplateId));
            }
            if (obj.CreatedBy.HasValue)
            {
                parameterList.Add(new Parameter("@CreatedBy", obj.CreatedBy));
            }

            // The direction is ReturnValue, so this slot receives the integer the procedure
            // returns rather than a value the caller sends.
            parameterList.Add(new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            });
            return dbContext.GetResultFromReturnParameter("SP_CustomerCastingHSNTaxMapping", parameterList, CommandType.StoredProcedure);
        }


        public int UpdateCustomerCastingHSNTaxMapping(CustomerCastingHSNTaxMappingContext obj)
        {
            var parameterList = new List<Parameter>
            {
                new Parameter("@Parameter" , 2),
            };
            // Update identifies the row by MappingID, which insert never sends. ModifiedBy takes
            // the place of CreatedBy.
            if (obj.MappingID != null && obj.MappingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@MappingID", obj.MappingID));
            }

            if (obj.CustomerID != null && obj.CustomerID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CustomerID", obj.CustomerID));
            }

            if (obj.CastingID != null && obj.CastingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CastingID", obj.CastingID));
            }

            if (!String.IsNullOrEmpty(obj.HSNCode))
            {
                parameterList.Add(new Parameter("@HSNCode", obj.HSNCode));
            }
            if (obj.TaxTemplateId.HasValue)
            {
                parameterList.Add(new Parameter("@TaxTemplateId", obj.TaxTemplateId));
            }
            if (obj.ModifiedBy.HasValue)
            {
                parameterList.Add(new Parameter("@ModifiedBy", obj.ModifiedBy));
            }
            // RowTimestamp travels with update and delete only when the caller has one. Without
            // it, the procedure gets no timestamp parameter at all.
            if (obj.RowTimestamp.HasValue)
            {
                parameterList.Add(new Parameter("@RowTimestamp", obj.RowTimestamp));
            }

            parameterList.Add(new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            });
            return dbContext.GetResultFromReturnParameter("SP_CustomerCastingHSNTaxMapping", parameterList, CommandType.StoredProcedure);
        }


        public int DeleteCustomerCastingHSNTaxMapping(CustomerCastingHSNTaxMappingContext obj)
        {
            // Delete sends only MappingID and RowTimestamp, so any other fields set on the context
            // are ignored.
            var parameterList = new List<Parameter>
            {
                new Parameter("@Parameter" , 3),
            };
            if (obj.MappingID != null && obj.MappingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@MappingID", obj.MappingID));
            }
            if (obj.RowTimestamp.HasValue)
            {
                parameterList.Add(new Parameter("@RowTimestamp", obj.RowTimestamp));
            }

            parameterList.Add(new Parameter
            {
                ParameterName = "@RETURN_VALUE",
                Direction = ParameterDirection.ReturnValue
            });
            return dbContext.GetResultFromReturnParameter("SP_CustomerCastingHSNTaxMapping", parameterList, CommandType.StoredProcedure);
        }
               

        public DataTable GetCustomerCastingHSNTaxMapping(CustomerCastingHSNTaxMappingContext obj)
        {
            // Each non-empty field becomes a filter. No return slot is added because the result is
            // the row set read by GetTabularResult.
            var parameterList = new List<Parameter>
            {
                new Parameter("@Parameter" , 4),
            };
            if (obj.MappingID != null && obj.MappingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@MappingID", obj.MappingID));
            }

            if (obj.CustomerID != null && obj.CustomerID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CustomerID", obj.CustomerID));
            }

            if (obj.CastingID != null && obj.CastingID != Guid.Empty)
            {
                parameterList.Add(new Parameter("@CastingID", obj.CastingID));
            }

            if (!String.IsNullOrEmpty(obj.HSNCode))
            {
                parameterList.Add(new Parameter("@HSNCode", obj.HSNCode));
            }
            if (obj.TaxTemplateId.HasValue)
            {
                parameterList.Add(new Parameter("@TaxTemplateId", obj.TaxTemplateId));
            }

            return dbContext.GetTabularResult<DataTable>(CommandType.StoredProcedure, "SP_CustomerCastingHSNTaxMapping", parameterList);
        }
    }
}
