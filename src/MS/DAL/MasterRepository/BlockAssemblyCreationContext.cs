using System.Collections.Generic;
using System.Data;

namespace DAL.Models.Request
{
    public class BlockAssemblyCreationContext
    {
        /// <summary>
        /// The parameters of the procedure; the return value is read by the insert, update and delete calls.
        /// </summary>
        public List<Parameter> GetParameters()
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter() { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            return parameters;
        }
    }
}
