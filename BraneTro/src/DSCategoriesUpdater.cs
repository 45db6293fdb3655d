/*
 * Fetches the category changes of one data source since its stored info and relation times, and
 * rebuilds that source's category tree in one transaction. SaveCategories writes every category's
 * info in a first pass, collecting each entry's relation list by server ID, then links children in
 * a second pass, when new categories can already be found by ServerID. The entry with ID -1 places
 * children under per-top-category roots, which GetTopDSCategory finds or creates beneath the
 * category with key 1 (cached by TopMostCategory). No stamp advances when a category was skipped
 * for a missing top category.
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
    /// Syncs the category tree of one data source: each category's info and its child links.
    /// </summary>
    public class DSCategoriesUpdater : UpdaterAbs
    {
        /// <summary>
        /// Newest category info and newest relation change already stored for this source; each
        /// is sent so that only newer parts come back.
        /// </summary>
        private int infoTime;
        private int relationTime;

        /// <summary>
        /// The source being synced; its ID goes into each request and keys the stamps, and it is
        /// set on every new category and root.
        /// </summary>
        private DataSource source;

        /// <summary>
        /// Cache for TopMostCategory, filled on first use.
        /// </summary>
        private DSCategory topMostCategory;

        public override void UpdateAsync()
        {
            Server.GetDSCategoryAsync(source.DataSourceID, infoTime, relationTime, this);
        }

        public override UpdatersResult Update()
        {
            return UpdateFrom(Server.GetDSCategory(source.DataSourceID, infoTime, relationTime));
        }

        protected override void UpdateData(string jsonData)
        {
            List<DSCategoryMapped> listData = ParseList(new DSCategoryJsonMapper(), jsonData);
            if (listData == null)
                return;
            try
            {
                // SaveCategories, stamp writes included, runs inside this transaction; any
                // exception skips Commit and gives DATABASE_ERROR.
                using (var saveTransaction = new CSTransaction(IsolationLevel.ReadUncommitted))
                {
                    SaveCategories(listData);
                    saveTransaction.Commit();
                }
            }
            catch (Exception e2)
            {
                System.Console.WriteLine(e2);
                ResultCode = UpdatersResult.DATABASE_ERROR;
            }
        }

        /// <summary>
        /// Writes the categories of the source, then their relations, and the source's category
        /// timestamps; QRProductUpdater stores the categories it receives the same way.
        /// </summary>
        internal void SaveCategories(List<DSCategoryMapped> listDSCategory)
        {
            DataSource ds = source;
            // Relation lists keyed by the entry's server ID (-1 for the root entry), applied only
            // after every category is saved; Add throws on a second entry with the same ID.
            Dictionary<int, List<DSCategoryMapped.Structure.Relation>> relations 
                                = new Dictionary<int, List<DSCategoryMapped.Structure.Relation>>();
            // Set when a new category is skipped because its top category isn't stored; it then
            // blocks every stamp below, so the next request asks from the same times and gets that
            // category again.
            bool updateDSTS = false;  
            // Newest info and relation times applied from this reply; -1 means none and leaves the
            // stored stamp as it was.
            int curSCatTS = -1;
            int curSCatToSCatTS = -1;
            if (listDSCategory.Count > 0)
            {
                foreach (DSCategoryMapped dsMapped in listDSCategory)
                {
                    bool isDSInfoUpdate = dsMapped.Info != null;
                    bool isDSStructUpdate = dsMapped.Struct != null;
                    DSCategory dsCategory = null;
                    bool isAddRelations = false;
                    // ID -1 carries the root-level relations and has no category row, so
                    // dsCategory stays null and only its Struct is used.
                    if (dsMapped.ID == -1)
                    {
                        isAddRelations = true;
                    } else
                    {
                        dsCategory = CSObject<DSCategory>.ReadFirst("ServerID = @id", "@id", dsMapped.ID);
                        if (dsCategory == null)
                        {
                            // Reads Info.CategoryID, so a category not yet stored relies on its
                            // Info being present.
                            TopCategory curTopCategory = CSObject<TopCategory, int>.
                                                                    ReadSafe(dsMapped.Info.CategoryID);
                            if (curTopCategory == null)
                            {
                                updateDSTS = true;
                                continue;
                            }
                            dsCategory = CSObject<DSCategory>.New();
                            dsCategory.ServerID = dsMapped.ID;
                            dsCategory.DataSource = ds;
                            dsCategory.TopCategory = curTopCategory;
                        }
                        else
                        {
                            // A stored category takes each part only if strictly newer: stored
                            // UpdateTime 300 and received TsInfo 300 leave the info unchanged.
                            isDSInfoUpdate = isDSInfoUpdate && dsCategory.UpdateTime < dsMapped.Info.TsInfo;
                            isDSStructUpdate = isDSStructUpdate && dsCategory.CatToCatUpdateTime < dsMapped.Struct.Ts;
                        }
                    }
                    if (isDSInfoUpdate)
                    {
                        dsCategory.Active = dsMapped.Info.IsActive;
                        // An inactive category keeps its stored name and order.
                        if (dsMapped.Info.IsActive)
                        {
                            dsCategory.Name = dsMapped.Info.Name;
                            dsCategory.OrderNum = dsMapped.Info.Order;
                        }
                        dsCategory.UpdateTime = dsMapped.Info.TsInfo;
                        if (curSCatTS < dsMapped.Info.TsInfo)
                            curSCatTS = dsMapped.Info.TsInfo;
                    }
                    if (isDSStructUpdate)
                    {
                        if (!isAddRelations)
                        {
                            // Existing child links are dropped and rebuilt from this entry's
                            // relations in the second pass.
                            dsCategory.ChildCategories.RemoveAll();
                            dsCategory.CatToCatUpdateTime = dsMapped.Struct.Ts;
                        }
                        else
                        {

                            // For the root entry, every root this source has under category 1
                            // loses its children, so the second pass rebuilds them from the root
                            // entry's relations.
                            var roots = CSObject<DSCategory, int>.List(
                                    "ParentCategory.CategoryID = 1 and DataSource = @ds", "@ds", ds);
                            foreach (DSCategory curRoot in roots)
                            {
                                curRoot.ChildCategories.RemoveAll();
                                curRoot.Save();
                            }
                        }
                        relations.Add(dsMapped.ID, dsMapped.Struct.Relations);
                        // The root entry's Struct.Ts is not counted, so only real categories
                        // advance the relation stamp.
                        if (!isAddRelations && curSCatToSCatTS < dsMapped.Struct.Ts)
                            curSCatToSCatTS = dsMapped.Struct.Ts;

                    }                        
                    // Saving before the second pass lets ReadUsingUniqueField find categories
                    // created in this reply.
                    if (!isAddRelations)
                        dsCategory.Save();
                }
                foreach(int key in relations.Keys)
                {
                    List<DSCategoryMapped.Structure.Relation> relation = relations[key];
                    bool isTopMostCategory = (key == -1);
                    DSCategory curTopMost = null;
                    if (!isTopMostCategory)
                        curTopMost =
                            CSObject<DSCategory>.ReadUsingUniqueField("ServerID", key);
                    for (int i = 0; i < relation.Count; i++)
                    {
                        // A child not stored, such as one skipped above, is ignored.
                        DSCategory childCategory = 
                                CSObject<DSCategory>.ReadUsingUniqueField("ServerID", relation[i].Child);

                        if (childCategory != null)
                        {
                            if (isTopMostCategory)
                            {
                                // The root follows each child's top category: children under top
                                // categories A, A, B use root A twice, then root A is saved and
                                // root B is taken.
                                curTopMost = GetTopDSCategory(curTopMost, childCategory, ds);
                            }
                            // Any positive level links into ChildCategories and only level 1 also
                            // into ImmediateChildCategories; level 0 or less adds no link, though
                            // for the root entry a root was still chosen.
                            if (relation[i].Lvl > 0)
                            {
                                curTopMost.ChildCategories.Add(childCategory);
                                if (relation[i].Lvl == 1)
                                    curTopMost.ImmediateChildCategories.Add(childCategory);
                            }
                        }
                    }
                    // Saves this key's last parent; for the root entry, earlier roots were already
                    // saved in GetTopDSCategory on each switch.
                    if (curTopMost != null)
                        curTopMost.Save();
                }
            }
            if (!updateDSTS)
            {
                if (curSCatTS != -1)
                    Timestamp.SetValue(TimestampData.GetDSCategoryInfoKey(ds.DataSourceID), curSCatTS);
                if (curSCatToSCatTS != -1)
                    Timestamp.SetValue(TimestampData.GetDSCatToCatRelationKey(ds.DataSourceID), curSCatToSCatTS);
            }
            // Needs no skipped category and at least one active subcategory of the source; this
            // also holds for an empty reply.
            if (!updateDSTS && ds.SubCategories.FilteredBy("Active = 1").Count != 0)
                Timestamp.SetValue(TimestampData.GetDSCategoryUpdTsKey(ds.DataSourceID), TimestampConverter.GetCurrentTimestamp());
        }

        private DSCategory TopMostCategory
        {
            get {
                // Read by key 1 and kept; every per-top-category root has this as its parent,
                // matching the ParentCategory.CategoryID = 1 filters.
                if (topMostCategory == null)
                    topMostCategory = CSObject<DSCategory, int>.ReadSafe(1);
                return topMostCategory; 
            }    
        }

        private DSCategory GetTopDSCategory(DSCategory curTopCategory, 
                                            DSCategory childCategory, DataSource source)
        {
            // Consecutive children with the same top category keep the current root without
            // another read.
            if (curTopCategory != null && curTopCategory.TopCategory == childCategory.TopCategory)
                return curTopCategory;
            // The root being left is saved so its added children are stored before switching.
            if (curTopCategory != null)
                curTopCategory.Save();
            // Looks up this source's root for the child's top category; a new one, without a
            // ServerID, is created and saved only when none exists, so a later lookup finds it.
            DSCategory newTopCategory = CSObject<DSCategory>.ReadFirst(
                "ParentCategory.CategoryID = 1 and TopCategory = @tc and DataSource = @ds",
                "@tc", childCategory.TopCategory, "@ds", source);
            if (newTopCategory == null)
            {
                newTopCategory = CSObject<DSCategory>.New();
                newTopCategory.TopCategory = childCategory.TopCategory;
                newTopCategory.DataSource = source;
                newTopCategory.ParentCategory = TopMostCategory;
                newTopCategory.Save();
            }
            return newTopCategory;
        }

        public static bool IsUpdateRequired(DataSource dataSource)
        {
            return IsDayPassed(TimestampData.GetDSCategoryUpdTsKey(dataSource.DataSourceID));
        }

        public DSCategoriesUpdater(DataSource source)
        {
            this.source = source;
            // Both stamps are read only here; stores made by SaveCategories don't change these
            // fields.
            infoTime = Timestamp.GetValue(TimestampData.GetDSCategoryInfoKey(source.DataSourceID));
            relationTime = Timestamp.GetValue(TimestampData.GetDSCatToCatRelationKey(source.DataSourceID));
        }
    }
}
