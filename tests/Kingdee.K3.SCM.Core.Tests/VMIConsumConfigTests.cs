/*
 * Checks how ConfigForVMIConsum turns a VMI consumption setting object into field-key mappings for
 * the consume bill, and how the discount and price list packages look up entries. A helper builds
 * the setting as a dynamic object whose map rows each pair a summary field key with a consume-bill
 * field key. Each test passes that setting to the config code and asserts on the values read back.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.SCM.Core.PUR;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class VMIConsumConfigTests
    {
        /// <summary>
        /// Builds a setting with id 9, entity "T_1" and bill form "STK_MisDelivery". Arguments are
        /// read as summary-key, bill-key pairs, so an odd count makes map[i + 1] throw
        /// IndexOutOfRangeException, and no arguments leaves FMapEntity empty.
        /// </summary>
        private static DynamicObject MakeSetting(params string[] map)
        {
            DynamicObjectType mapType = new DynamicObjectType("MapEntity");
            mapType.RegisterSimpleProperty("FVMIConsumeSumFieldKey", typeof(string));
            mapType.RegisterSimpleProperty("FConsumBillFieldKey", typeof(string));
            DynamicObjectType type = new DynamicObjectType("VMIConsum");
            type.RegisterSimpleProperty("Id", typeof(long));
            type.RegisterSimpleProperty("FEntityID", typeof(string));
            type.RegisterSimpleProperty("FConsumeBill_Id", typeof(string));
            type.RegisterCollectionProperty("FMapEntity", mapType);
            DynamicObject setting = new DynamicObject(type);
            setting["Id"] = 9L;
            setting["FEntityID"] = "T_1";
            setting["FConsumeBill_Id"] = "STK_MisDelivery";
            for (int i = 0; i < map.Length; i += 2)
            {
                DynamicObject row = new DynamicObject(mapType);
                row["FVMIConsumeSumFieldKey"] = map[i];
                row["FConsumBillFieldKey"] = map[i + 1];
                ((DynamicObjectCollection)setting["FMapEntity"]).Add(row);
            }
            return setting;
        }

        [Fact]
        public void ConfigForVMIConsum_MapsSummaryKeysToConsumeBillKeys()
        {
            // The pairs FLot to "" and "" to FStockId have an empty side, so they stay out of
            // KeyMap, while each key list keeps only its non-empty keys.
            DynamicObject setting = MakeSetting("FMaterialID", "FMaterialId", "FQty", "FRealQty", "FLot", "", "", "FStockId");
            string loadedFormId = null;
            BusinessInfo info = new BusinessInfo(new Form { Id = "STK_MisDelivery" });
            info.MainOrgField = new Field { Key = "FStockOrgId" };

            // The loader records the form id it is asked for, showing that the bill form id from
            // the setting is used, and its main org field key becomes MainOrgId.
            List<ConfigForVMIConsum> configs = ConfigForVMIConsum.GetConfigForVMIConsumList(new Context(), new[] { setting },
                (ctx, formId) => { loadedFormId = formId; return new FormMetadata(info, null); });

            ConfigForVMIConsum config = Assert.Single(configs);
            Assert.Equal("STK_MisDelivery", loadedFormId);
            Assert.Equal("FStockOrgId", config.MainOrgId);
            Assert.Equal("FMaterialId", config.Material);
            Assert.Equal("FRealQty", config.Qty);
            Assert.Null(config.Stock);
            Assert.Equal("_Text", config.Lot_Text);
            Assert.Equal(new Dictionary<string, string> { { "FMaterialID", "FMaterialId" }, { "FQty", "FRealQty" } }, config.KeyMap);
            Assert.Equal(new[] { "FMaterialId", "FRealQty", "FStockId" }, config.ConsumBillFieldKeyList);
            Assert.Equal(new[] { "FMaterialID", "FQty", "FLot" }, config.VMIConsumeSumFieldKeyList);
            Assert.Equal("1", config.EtyID);
            Assert.Equal(9L, config.ConfigID);
        }

        [Fact]
        public void ConfigForVMIConsum_WithoutMetadataOrMap()
        {
            // With no loader and no map rows, both key lists are null rather than empty, and
            // reading MainOrgId fails because no metadata was loaded.
            ConfigForVMIConsum config = Assert.Single(ConfigForVMIConsum.GetConfigForVMIConsumList(new[] { MakeSetting() }));

            Assert.Null(config.ConsumBillFieldKeyList);
            Assert.Null(config.VMIConsumeSumFieldKeyList);
            Assert.Throws<NullReferenceException>(() => config.MainOrgId);
        }

        [Fact]
        public void ConfigForVMIConsum_RepeatedSummaryKeyThrows()
        {
            // Two rows with the same summary key FQty make reading Qty throw instead of picking
            // either bill key.
            ConfigForVMIConsum config = new ConfigForVMIConsum(MakeSetting("FQty", "A", "FQty", "B"));

            Assert.Throws<InvalidOperationException>(() => config.Qty);
        }

        [Fact]
        public void FindEntry_FirstEntryOfMaterialAndAuxProperty()
        {
            // Both discount entries share material 1 and aux property 2, so the expected unit 5
            // shows that the first added entry wins.
            DiscountListPackage discounts = new DiscountListPackage();
            discounts.DataEntrys.Add(new DiscountListEntry { MaterialId = 1, AuxProId = 2, UnitId = 5 });
            discounts.DataEntrys.Add(new DiscountListEntry { MaterialId = 1, AuxProId = 2, UnitId = 6 });
            PriceListPackage prices = new PriceListPackage();
            prices.DataEntrys.Add(new PriceListEntry { MaterialId = 1, AuxProId = 3, Price = 7 });

            Assert.Equal(5, discounts.FindEntry(1, 2).UnitId);
            // A match needs both ids, so these two lookups return null.
            Assert.Null(discounts.FindEntry(1, 3));
            Assert.Equal(7, prices.FindEntry(1, 3).Price);
            Assert.Null(prices.FindEntry(2, 3));
        }
    }
}
