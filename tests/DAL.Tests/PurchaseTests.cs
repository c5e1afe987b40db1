/*
 * Checks that approving a purchase order and deleting an RFQ each run their own procedure with the
 * expected named inputs. Each also checks that the method returns what the procedure returned.
 */
using System;
using System.Threading.Tasks;
using DAL.Models.Request;
using Xunit;

namespace DAL.Tests
{
    public class PurchaseTests : Start
    {
        [Fact]
        public void ApprovingAPurchaseOrderGivesBackWhatTheProcedureReturned()
        {
            var order = Guid.NewGuid();
            var result = Factory.GetDataProvider<PurchaseDataProvider>().ApprovePurchaseOrder(order, "User", 2, 7);

            Assert.Equal("App_ManagePurchaseOrder", LastCommand.CommandText);
            // Names carry their P_ and pageCon_ prefixes as sent; the Guid is compared in its
            // default string form, and the order of the inputs must match too.
            Assert.Equal(new[] { "P_Parameter=3", "P_PurchaseOrderId=" + order, "P_UserType=User", "pageCon_ApproveLevel=2", "P_UserId=7" }, Inputs(LastCommand));
            Assert.Equal(LastCommand.Sequence, result);
        }

        [Fact]
        public async Task DeletingAnRfqRunsTheRfqProcedure()
        {
            // Only MasterId, EntityId and DeletedBy are set; the other fields of the context are
            // not sent.
            var result = await Factory.GetDataProvider<RFQRegisterDataProvider>().DeleteRFQRegister(new RFQRegisterRequestContext { MasterId = 4, EntityId = 5, DeletedBy = 7 });

            Assert.Equal("SP_RFQ", LastCommand.CommandText);
            Assert.Equal(new[] { "Parameter=10", "MasterId=4", "EntityId=5", "DeletedBy=7" }, Inputs(LastCommand));
            // The returned number is the journal Sequence, so the procedure's return value comes
            // back as is.
            Assert.Equal(LastCommand.Sequence, result);
        }
    }
}
