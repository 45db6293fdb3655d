/*
 * Fetches the channels changed since the stored channel time and writes each one, with its top
 * categories, in one transaction. The constructor reads that time, Update or UpdateAsync sends it,
 * and UpdateData parses the reply, saves each channel through SaveChannel, then stores the newest
 * channel time received. After a successful save the daily refresh stamp read by IsUpdateRequired
 * is set, but only while at least one top category exists.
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
    /// Syncs the channels and their top categories, the menu that every screen starts from.
    /// </summary>
    public class CategoriesMenuUpdater : UpdaterAbs
    {
        /// <summary>
        /// Newest channel change already stored, sent so that only newer channels come back.
        /// </summary>
        private int time;

        public override void UpdateAsync()
        {
            Server.GetCategoriesMenuAsync(time, this);
        }

        public override UpdatersResult Update()
        {
            return UpdateFrom(Server.GetCategoriesMenu(time));
        }

        protected override void UpdateData(string jsonData)
        {
            List<CategoryMenuMapped> listData = ParseList(new CategoriesMenuJsonMapper(), jsonData);
            // ParseList has already set ResultCode to PARSING_ERROR here, so nothing is written
            // and no stamp moves.
            if (listData == null)
                return;
            try
            {
                // -1 marks that no channel came; channels at times 100, 250 and 180 leave 250,
                // which is the time sent on the next request.
                int updateTimeStamp = -1;
                if (listData.Count > 0)
                {
                    // If any save throws, Commit is skipped and the catch reports DATABASE_ERROR
                    // without moving either stamp.
                    using (var saveTransaction = new CSTransaction(IsolationLevel.ReadUncommitted))
                    {
                        foreach (CategoryMenuMapped channelMapped in listData)
                        {
                            SaveChannel(channelMapped);
                            if (updateTimeStamp < channelMapped.UpdateTime)
                                updateTimeStamp = channelMapped.UpdateTime;
                        }
                        saveTransaction.Commit();
                    }
                }
                if (updateTimeStamp != -1)
                    Timestamp.SetValue(TimestampData.CategoriesMenuInfoKey, updateTimeStamp);
            }
            catch (Exception e2)
            {
                System.Console.WriteLine(e2);
                ResultCode = UpdatersResult.DATABASE_ERROR;
                return;
            }
            // As for the other updaters, the daily refresh stamp waits until there is a menu.
            if (TopCategory.Count() != 0)
                Timestamp.SetValue(TimestampData.CategoriesMenuUpdTsKey, TimestampConverter.GetCurrentTimestamp());
        }

        /// <summary>
        /// Writes one channel with its top categories; the QR updaters store the channel they
        /// receive the same way.
        /// </summary>
        internal static void SaveChannel(CategoryMenuMapped channelMapped)
        {
            // An existing channel is updated in place; an unknown ID gets a new row keyed by the
            // server's ID.
            Channel channel = CSObject<Channel, int>.ReadSafe(channelMapped.Info.ID);
            if (channel == null)
            {
                channel = CSObject<Channel>.New();
                channel.ChannelID = channelMapped.Info.ID;
            } 
            // Time and flag are written even for an inactive channel, whose name, order and top
            // categories stay as stored.
            channel.UpdateTime = channelMapped.UpdateTime;
            channel.Active = channelMapped.Info.IsActive;
            if (channelMapped.Info.IsActive)
            {
                channel.Name = channelMapped.Info.Name;
                channel.OrderNum = channelMapped.Info.Order;
                // Every linked top category is detached first, so one missing from the reply stays
                // without a channel.
                foreach (TopCategory c in channel.TopCategories)
                    c.Channel = null;
                channel.Save();
                // Reloads the relation after the detach is saved, so the adds below start from the
                // stored list.
                channel.TopCategories.Refresh();
                foreach (CategoryMenuMapped.Category curCategory in channelMapped.Categories)
                {                        
                    TopCategory tc = CSObject<TopCategory, int>.ReadSafe(curCategory.ID);
                    if (tc == null)
                    {
                        tc = CSObject<TopCategory>.New();
                        tc.CategoryID = curCategory.ID;
                    }
                    // An inactive category keeps its stored name and order but is still linked to
                    // the channel.
                    tc.Active = curCategory.IsActive;
                    if (curCategory.IsActive)
                    {
                        tc.Name = curCategory.Name;
                        tc.OrderNum = curCategory.Order;
                    }
                    channel.TopCategories.Add(tc);
                }
            }
            channel.Save();
        }

        public static bool IsUpdateRequired()
        {
            return IsDayPassed(TimestampData.CategoriesMenuUpdTsKey);
        }

        public CategoriesMenuUpdater()
        {
            // Read only here, so a reused instance keeps sending the time it was built with.
            time = Timestamp.GetValue(TimestampData.CategoriesMenuInfoKey);
        }
    }
}
