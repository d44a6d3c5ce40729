using System;
using System.Data;
using AccDAL;
using AccModels;
using Xunit;

namespace AccTests
{
    // Payment terms as frmPayment saves, lists and deletes them.
    public class DalPaymentTests
    {
        private readonly DPayment payment = new DPayment();

        // A new term as cmdSave_Click stores it: unknown id 0, so the next id and an insert.
        private int Save(string no)
        {
            PaymentInfo info = new PaymentInfo();
            info.paymentNO = no;
            info.name1 = info.name2 = info.name3 = no;
            info.itemID = 1;
            info.monthItem = 2;
            info.paymentType = 1;
            info.periodMonth = 1;
            info.periodDay = 25;
            info.periodNum = 0;
            info.paymentCondition = 2;
            Assert.Equal(0, payment.Payment_Select_Exists(0));
            info.paymentID = payment.Payment_Select_PaymentID();
            payment.Explanation_Opertion(info, 1);
            return info.paymentID;
        }

        [Fact]
        public void SavedTermIsListedWithTheNamesOfItsCodes()
        {
            string no = DalData.Key("P");
            int id = Save(no);
            try
            {
                Assert.Equal(1, payment.Payment_PaymentNO_EXISTS(no));
                DataRow row = payment.Payment_Select().Select("PaymentID=" + id)[0];
                Assert.Equal("Payment", row["ItemID"].ToString());
                Assert.Equal("Next month", row["MonthItem"].ToString());
                Assert.Equal("25th", row["PeriodDay"].ToString());
                Assert.Equal("Bank transfer", row["PaymentCondition"].ToString());
            }
            finally
            {
                payment.Payment_Delete(id);
            }
        }

        [Fact]
        public void DeleteIsRefusedWhileACustomerUsesTheTerm()
        {
            int id = Save(DalData.Key("P"));
            string customer = DalData.Key("C");
            new DCustomer().Customer_Opertion(DalData.Customer(customer, id), 1);
            try
            {
                Assert.Equal(1, payment.Payment_ALL_EXISTS(id));
            }
            finally
            {
                new DCustomer().Customer_Delete(customer);
            }
            Assert.Equal(0, payment.Payment_ALL_EXISTS(id));
            payment.Payment_Delete(id);
            Assert.Equal(0, payment.Payment_Select_Exists(id));
        }
    }
}
