using System;
using System.Collections.Generic;
using DataContracts;
using DataImpl;
using DatatypeExtensions;
using ManagerUI.DomainLayer;
using ManagerUI.PresentationLayer;
using Xunit;

namespace ManagerUI.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void ALicenceSurvivesTheWebServiceRoundTrip()
        {
            var licence = new Licence
            {
                LicenceId = Guid.NewGuid(),
                DongleId = 4242,
                StationAlias = "desk-1",
                StationFprint = new MachineId("1-2-3-4"),
                Products = new List<IProductItem> { new ProductItem { ProductId = 7, UserNumber = 3 } },
            };

            var back = HandlerRequestHelper.ExtractStatic<Licence>(HandlerRequestHelper.FlattenStatic(licence));

            Assert.Equal(licence.LicenceId, back.LicenceId);
            Assert.Equal(4242, back.DongleId);
            Assert.Equal("desk-1", back.StationAlias);
            Assert.Equal(licence.StationFprint.ToString(), back.StationFprint.ToString());
            var product = Assert.Single(back.Products);
            Assert.Equal(7, product.ProductId);
            Assert.Equal(3, product.UserNumber);
        }

        [Fact]
        public void AnOwnerIsReadBackByTheTypeNamedInItsXml()
        {
            var owner = new OwnerCredentials("owner@example.org", null);
            owner.SetHash("secret");

            Type type;
            var back = (OwnerCredentials)owner.Serialize().Deserialize(out type);

            Assert.Equal(typeof(OwnerCredentials), type);
            Assert.Equal("owner@example.org", back.Email);
            Assert.Equal(OwnerCredentialsExt.ComputeHash(System.Text.Encoding.UTF8.GetBytes("secret")), back.PasswordHash);
        }

        [Fact]
        public void TheStringTableSurvivesTheDataContractWithEveryLegend()
        {
            var table = AppLocaleStringtable_EN.Create();
            var back = table.Serialize().Deserialize<AppLocaleStringtable>();

            Assert.Equal("Apply", back.FiltersDialog.ApplyButton);
            Assert.Equal(table.AppInfo.Form, back.AppInfo.Form);
            Assert.Equal(table.ResetPasswordDialog.Form, back.ResetPasswordDialog.Form);
        }

        [Fact]
        public void BadInputIsReportedAsTheSerializersOwnErrors()
        {
            Assert.Throws<EmptyInputSerializerException>(() => "".Deserialize());
            Assert.Throws<UnableToResolveTypeSerializerException>(() => "<NoSuch.Type xmlns=\"x\"/>".Deserialize());
            Assert.Throws<DatatypeSerializerException>(() => "<DataContracts.OwnerCredentials>broken".Deserialize<OwnerCredentials>());
            Assert.Null(HandlerRequestHelper.ExtractStatic<OwnerCredentials>("not xml"));
            Assert.Throws<ArgumentException>(() => HandlerRequestHelper.FlattenStatic(new OwnerCredentials()));
        }
    }
}
