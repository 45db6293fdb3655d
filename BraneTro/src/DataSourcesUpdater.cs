/*
 * Fetches the data sources listed under one top category that changed since its stored info and
 * link times, and writes them in one transaction. Update or UpdateAsync sends those times with the
 * top category's channel and ID; UpdateData saves each source through SaveDataSource, which writes
 * info, attributes and the ordered links to top categories. The link stamp advances only if every
 * source's links were fully stored, and the daily refresh stamp is set only when the top category
 * lists at least one source.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JalleZo;
using Vici.CoolStorage;
using DraneNiaNetwork;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;

namespace BraneTro
{
    /// <summary>
    /// Syncs the data sources (stores) of one top category: their info, attributes and the top
    /// categories they are listed under.
    /// </summary>
    public class DataSourcesUpdater : UpdaterAbs
    {
        /// <summary>
        /// Newest source info and newest source-to-category link already stored for this top
        /// category; each is sent so that only newer parts come back.
        /// </summary>
        private int infoTime;
        private int categoryTime;

        /// <summary>
        /// The top category whose sources are requested; its ID keys all three stamps, and it is
        /// the filter for the listed-sources check.
        /// </summary>
        private TopCategory topCategory;

        public override void UpdateAsync()
        {
            // The link time comes before the info time in this call, the reverse of the field
            // order.
            Server.GetSourcesAsync(categoryTime, infoTime, topCategory.Channel.ChannelID, topCategory.CategoryID, this);
        }

        public override UpdatersResult Update()
        {
            return UpdateFrom(Server.GetSources(categoryTime, infoTime, topCategory.Channel.ChannelID, topCategory.CategoryID));
        }

        protected override void UpdateData(string jsonData)
        {
            List<DataSourceMapped> listData = ParseList(new DataSourceJsonMapper(), jsonData);
            if (listData == null)
                return;
            try
            {
                // Newest info and link times seen in this reply; -1 leaves the stored stamp
                // unchanged.
                int infoTimeStamp = -1;
                int categoryTimeStamp = -1;
                // Goes false when a source's links were not stored because a top category is
                // missing, so that they are requested again.
                bool updateCategoryTS = true;
                if (listData.Count > 0)
                {
                    using (var saveTransaction = new CSTransaction(IsolationLevel.ReadUncommitted))
                    {
                        foreach (DataSourceMapped sourceMapped in listData)
                        {
                            DataSource ds = SaveDataSource(sourceMapped);
                            // The info time is counted from the reply even when SaveDataSource
                            // skipped the info as not newer.
                            if (sourceMapped.Info != null && infoTimeStamp < sourceMapped.Info.Ts)
                                infoTimeStamp = sourceMapped.Info.Ts;
                            if (sourceMapped.Category != null)
                            {
                                // A stored link time still below the received one after saving
                                // means SaveDataSource held it back for a missing top category:
                                // received 500 with stored 300 blocks the stamp, while stored 500
                                // counts toward the maximum.
                                if (ds.TopCategoryToDataSourceUpdateTime < sourceMapped.Category.Ts)
                                    updateCategoryTS = false;
                                else if (categoryTimeStamp < sourceMapped.Category.Ts)
                                    categoryTimeStamp = sourceMapped.Category.Ts;
                            }
                        }
                        // A throw from any save skips Commit and reaches the catch, so neither
                        // stamp moves.
                        saveTransaction.Commit();
                    }
                }
                if (infoTimeStamp != -1)
                    Timestamp.SetValue(TimestampData.GetDataSourcesInfoKey(topCategory.CategoryID), infoTimeStamp);
                if (updateCategoryTS && categoryTimeStamp != -1)
                    Timestamp.SetValue(TimestampData.GetDataSourcesCategoryKey(topCategory.CategoryID), categoryTimeStamp);
            }
            catch (Exception e2)
            {
                System.Console.WriteLine(e2);
                ResultCode = UpdatersResult.DATABASE_ERROR;
                return;
            }
            // The daily refresh stamp is set only when the top category lists a source.
            if (OrderedDataSource.List("TopCategory = @tc", "@tc", topCategory).Count != 0)
                Timestamp.SetValue(TimestampData.GetDataSourcesUpdTsKey(topCategory.CategoryID), TimestampConverter.GetCurrentTimestamp());
        }

        /// <summary>
        /// Writes one data source with its attributes and ordered top categories; the QR updaters
        /// store the source they receive the same way.
        /// </summary>
        internal static DataSource SaveDataSource(DataSourceMapped dataSourceMapped)
        {
            bool isDSInfoUpdate = dataSourceMapped.Info != null;
            bool isDSStructUpdate = dataSourceMapped.Category != null;
            // A stored source takes info and links only when the received time is strictly newer;
            // a new source takes whatever parts came.
            DataSource ds = CSObject<DataSource, int>.ReadSafe(dataSourceMapped.ID);
            if (ds == null)
            {
                ds = CSObject<DataSource>.New();
                ds.DataSourceID = dataSourceMapped.ID;
            }
            else
            {
                isDSInfoUpdate = isDSInfoUpdate && dataSourceMapped.Info.Ts > ds.UpdateTime;
                isDSStructUpdate = isDSStructUpdate 
                                    && dataSourceMapped.Category.Ts > ds.TopCategoryToDataSourceUpdateTime;
            }
            if (isDSInfoUpdate)
            {
                int curTimeStamp = dataSourceMapped.Info.Ts;
                // Name and logo are written whatever the active flag.
                ds.Active = dataSourceMapped.Info.IsActive;
                ds.UpdateTime = curTimeStamp;
                ds.LogoURL = dataSourceMapped.Info.PreviewUrl;
                ds.Name = dataSourceMapped.Info.Name;
            }
            // Attributes aren't time-checked: any Specs list replaces all stored values, a spec
            // whose ID matches no EntityAttribute Key is dropped, and with several matches the
            // first is used.
            if (dataSourceMapped.Specs != null)
            {
                ds.AttributeValues.DeleteAll();
                foreach (var curSpec in dataSourceMapped.Specs)
                {
                    var entityAttributes =
                                CSObject<EntityAttribute, int>.List("Key=@Key", "@Key", curSpec.ID);
                    if (entityAttributes.Count > 0)
                    {
                        DataSourceAttributeValue curDataSourceAttributeValue =
                                                                CSObject<DataSourceAttributeValue>.New();
                        var curEntityAttributes = entityAttributes[0];
                        curDataSourceAttributeValue.Value = curSpec.Value;
                        curDataSourceAttributeValue.Attribute = curEntityAttributes;
                        ds.AttributeValues.Add(curDataSourceAttributeValue);
                    }
                }
            }
            // Saved before the links so each OrderedDataSource row refers to a stored source.
            ds.Save();
            if (isDSStructUpdate)
            {
                int minCatOrder = -1;
                int curDSCatToDSTS = dataSourceMapped.Category.Ts;
                bool updateDSCatToDSTS = true;
                // All links are deleted and rebuilt from Struct, leaving out top categories not
                // stored.
                ds._OrderedDataSources.DeleteAll();
                foreach (DataSourceMapped.Categories.Category curDSOrderInfo in dataSourceMapped.Category.Struct)
                {
                    TopCategory curTopCategory = CSObject<TopCategory, int>.ReadSafe(curDSOrderInfo.ID);
                    if (curTopCategory != null)
                    {
                        OrderedDataSource orderedDS = CSObject<OrderedDataSource>.New();
                        orderedDS.TopCategory = curTopCategory;
                        orderedDS.OrderNum = curDSOrderInfo.Order;
                        // Keeps the smallest order among stored top categories: orders 3, 1 and 2
                        // give 1; an empty Struct leaves -1, which becomes OrderNum.
                        if (curDSOrderInfo.Order < minCatOrder || minCatOrder == -1)
                            minCatOrder = curDSOrderInfo.Order;
                        orderedDS.DataSource = ds;
                        orderedDS.Save();
                    }
                    else
                    {
                        // A missing top category leaves the link time and OrderNum unchanged, so
                        // the same links come again next time; the found ones are already written.
                        updateDSCatToDSTS = false;
                    }
                }
                if (updateDSCatToDSTS)
                {
                    ds.TopCategoryToDataSourceUpdateTime = curDSCatToDSTS;
                    ds.OrderNum = minCatOrder;
                    ds.Save();
                }
            }
            // UpdateData compares this source's link time with the reply to tell whether the links
            // were held back.
            return ds;
        }

        public static bool IsUpdateRequired(TopCategory topCategory)
        {
            return IsDayPassed(TimestampData.GetDataSourcesUpdTsKey(topCategory.CategoryID));
        }

        public DataSourcesUpdater(TopCategory topCategory)
        {
            this.topCategory = topCategory;
            infoTime = Timestamp.GetValue(TimestampData.GetDataSourcesInfoKey(topCategory.CategoryID));
            // Both stamps are read only here; later stores by UpdateData don't change these
            // fields.
            categoryTime = Timestamp.GetValue(TimestampData.GetDataSourcesCategoryKey(topCategory.CategoryID));
        }
    }
}
