/*
 * Loads lists of "new" ids into the NewStatusMgr singleton and checks which ids it reports and how
 * popping removes them. The singleton is shared between tests, so each test works on its own key.
 * The first test uses the item key and the second the quest key.
 */
using System;
using System.Collections.Generic;
using inch.dramevo;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The "new" marks of the player's items: the server keeps them as custom data, a list of
    /// little-endian uint32 ids per CustomDataTypeEnum key, and the client shows an id as new until it
    /// is popped.
    /// </summary>
    public class NewStatusTests
    {
        /// <summary>
        /// BitConverter follows the machine's byte order, so the bytes are little-endian on the
        /// usual platforms; Ids(7) gives 07 00 00 00.
        /// </summary>
        private static ProtoTinyBinary Ids(params uint[] ids)
        {
            List<byte> bytes = new List<byte>();
            foreach (uint id in ids)
            {
                bytes.AddRange(BitConverter.GetBytes(id));
            }
            ProtoTinyBinary data = new ProtoTinyBinary();
            data.SetValue(bytes);
            return data;
        }

        [Fact]
        public void LoadedIdsShowAsNewUntilPopped()
        {
            NewStatusMgr mgr = NewStatusMgr.GetInstance();
            // Id 7 is loaded twice.
            mgr.OnLoadNewStatusAck((byte)CustomDataTypeEnum.CDTE_ITEM_NEW, Ids(7, 300, 7));

            Assert.True(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, 300));
            Assert.False(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_HERO_NEW, 300));

            mgr.PopNewStatus(CustomDataTypeEnum.CDTE_ITEM_NEW, 7);
            // With 7 loaded twice, one pop removes only one copy, so 7 still shows as new until
            // the second pop.
            Assert.True(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, 7));
            mgr.PopNewStatus(CustomDataTypeEnum.CDTE_ITEM_NEW, 7);
            Assert.False(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_ITEM_NEW, 7));
        }

        [Fact]
        public void DataWithAPartialIdKeepsTheOldList()
        {
            NewStatusMgr mgr = NewStatusMgr.GetInstance();
            mgr.OnLoadNewStatusAck((byte)CustomDataTypeEnum.CDTE_QUEST_NEW, Ids(11));

            ProtoTinyBinary broken = Ids(12);
            // One extra byte makes five bytes, which is not a whole number of 4-byte ids. The load
            // is rejected, so 11 stays and 12 is never added.
            broken.GetValue().Add(1);
            mgr.OnLoadNewStatusAck((byte)CustomDataTypeEnum.CDTE_QUEST_NEW, broken);

            Assert.True(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_QUEST_NEW, 11));
            Assert.False(mgr.CheckIsInNewStatusList(CustomDataTypeEnum.CDTE_QUEST_NEW, 12));
        }
    }
}
