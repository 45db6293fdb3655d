using System;
using System.Collections.Generic;
using System.Linq;
using JalleZo;
using Vici.CoolStorage;
using DraneNiaNetwork.Async;
using DraneNiaNetwork;
using DraneNiaMappers.Exceptions;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;


namespace BraneTro
{
    /// <summary>
    /// Stores everything returned for one scanned product. This covers its channel and top
    /// categories, its data source, the category tree, the product itself and similar products.
    /// </summary>
    public class QRProductUpdater : UpdaterAbs
    {
        private int productID;

        private DSCategory topMostCategory;

        public override void UpdateAsync()
        {
            Server.GetQRProduct(productID, this);
        }

        public override UpdatersResult Update()
        {
            RequestResult rr = Server.GetQRProduct(productID);
            if (rr.resultCode != ServerErrors.NoError)
                return this.GetUpdateErrorFromServerError(rr.resultCode);
            UpdateData(rr.resultJsonString);
            return ResultCode;
        }

        protected override void UpdateData(string jsonData)
        {
            QRMapper mapper = new QRMapper();
            QRData qrData = null;
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                qrData = mapper.ToObject(jsonData);
                if (qrData == null)
                    throw new NullReferenceException();
            }
            catch (Exception)
            {
                ResultCode = UpdatersResult.PARSING_ERROR;
                return;
            }
            try
            {
                CategoryMenuMapped channelMapped = qrData.channel;
                
                Channel channel = CSObject<Channel, int>.ReadSafe(channelMapped.Info.ID);
                if (channel == null)
                {
                    channel = CSObject<Channel>.New();
                    channel.ChannelID = channelMapped.Info.ID;
                } 
                // Channel fields are always overwritten. Unlike the other entities, no timestamp
                // comparison is made here.
                channel.UpdateTime = qrData.channel.UpdateTime;
                channel.Active = qrData.channel.Info.IsActive;
                if (qrData.channel.Info.IsActive)
                {
                    channel.Name = qrData.channel.Info.Name;
                    channel.OrderNum = qrData.channel.Info.Order;
                    // Detaching every current top category first means that categories absent from
                    // this response are left without this channel.
                    foreach (TopCategory c in channel.TopCategories)
                        c.Channel = null;
                    channel.Save();
                    // The collection is reloaded after the detach has been saved, so the additions
                    // below start from an empty list.
                    channel.TopCategories.Refresh();
                    foreach (CategoryMenuMapped.Category curCategory in qrData.channel.Categories)
                    {                        
                        TopCategory tc = CSObject<TopCategory, int>.ReadSafe(curCategory.ID);
                        if (tc == null)
                        {
                            tc = CSObject<TopCategory>.New();
                            tc.CategoryID = curCategory.ID;
                        }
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
                DataSourceMapped dataSourceMapped = qrData.source;
                // A section sent as null means "unchanged". Nothing is written for that part.
                bool isDSInfoUpdate = dataSourceMapped.Info != null;
                bool isDSStructUpdate = dataSourceMapped.Category != null;
                DataSource ds = CSObject<DataSource, int>.ReadSafe(dataSourceMapped.ID);
                if (ds == null)
                {
                    ds = CSObject<DataSource>.New();
                    ds.DataSourceID = dataSourceMapped.ID;
                }
                else
                {
                    // For an existing source, a section is applied only when it is strictly newer
                    // than what is stored.
                    isDSInfoUpdate = isDSInfoUpdate && dataSourceMapped.Info.Ts > ds.UpdateTime;
                    isDSStructUpdate = isDSStructUpdate 
                                        && dataSourceMapped.Category.Ts > ds.TopCategoryToDataSourceUpdateTime;
                }
                if (isDSInfoUpdate)
                {
                    int curTimeStamp = dataSourceMapped.Info.Ts;
                    ds.Active = dataSourceMapped.Info.IsActive;
                    ds.UpdateTime = curTimeStamp;
                    ds.LogoURL = dataSourceMapped.Info.PreviewUrl;
                    ds.Name = dataSourceMapped.Info.Name;
                }
                // Data source specs are replaced whenever they are sent, regardless of the info
                // timestamp.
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
                ds.Save();
                if (isDSStructUpdate)
                {
                    // -1 means no order seen yet. The smallest Order among the known top
                    // categories becomes the source's own OrderNum. For orders 5, 2 and 7 the
                    // result is 2.
                    int minCatOrder = -1;
                    int curDSCatToDSTS = dataSourceMapped.Category.Ts;
                    bool updateDSCatToDSTS = true;
                    // Links are rebuilt from scratch, so stale links are removed even when some
                    // new targets are missing.
                    ds._OrderedDataSources.DeleteAll();
                    foreach (DataSourceMapped.Categories.Category curDSOrderInfo in dataSourceMapped.Category.Struct)
                    {
                        TopCategory curTopCategory = CSObject<TopCategory, int>.ReadSafe(curDSOrderInfo.ID);
                        if (curTopCategory != null)
                        {
                            OrderedDataSource orderedDS = CSObject<OrderedDataSource>.New();
                            orderedDS.TopCategory = curTopCategory;
                            orderedDS.OrderNum = curDSOrderInfo.Order;
                            if (curDSOrderInfo.Order < minCatOrder || minCatOrder == -1)
                                minCatOrder = curDSOrderInfo.Order;
                            orderedDS.DataSource = ds;
                            orderedDS.Save();
                        }
                        else
                        {
                            // An unknown top category is skipped, and the structure timestamp is
                            // not advanced. That keeps the structure considered outdated so it is
                            // fetched again.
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
                // Relations are collected during the first pass and applied afterwards, because a
                // child may appear later in the list than its parent.
                Dictionary<int, List<DSCategoryMapped.Structure.Relation>> relations 
                                    = new Dictionary<int, List<DSCategoryMapped.Structure.Relation>>();
                // This becomes true when a category's top category is not stored yet. It blocks
                // all category timestamps below so the tree is requested again.
                bool updateDSTS = false;  
                int curSCatTS = -1;
                int curSCatToSCatTS = -1;
                if (qrData.listDSCategory.Count > 0)
                {
                    foreach (DSCategoryMapped dsMapped in qrData.listDSCategory)
                    {
                        isDSInfoUpdate = dsMapped.Info != null;
                        isDSStructUpdate = dsMapped.Struct != null;
                        DSCategory dsCategory = null;
                        bool isAddRelations = false;
                        // ID -1 denotes the root-level structure. It has no row of its own, and
                        // its relations attach children under per-top-category roots.
                        if (dsMapped.ID == -1)
                        {
                            isAddRelations = true;
                        } else
                        {
                            dsCategory = CSObject<DSCategory>.ReadFirst("ServerID = @id", "@id", dsMapped.ID);
                            if (dsCategory == null)
                            {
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
                                // Info and structure have separate timestamps, so each part is
                                // updated only when it is itself newer.
                                isDSInfoUpdate = isDSInfoUpdate && dsCategory.UpdateTime < dsMapped.Info.TsInfo;
                                isDSStructUpdate = isDSStructUpdate && dsCategory.CatToCatUpdateTime < dsMapped.Struct.Ts;
                            }
                        }
                        if (isDSInfoUpdate)
                        {
                            dsCategory.Active = dsMapped.Info.IsActive;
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
                                // The existing child links are cleared before the relations are
                                // re-added in the second pass. Without this, removed children
                                // would remain.
                                dsCategory.ChildCategories.RemoveAll();
                                dsCategory.CatToCatUpdateTime = dsMapped.Struct.Ts;
                            }
                            else
                            {
                                
                                // For the root structure, every root of this source is cleared.
                                // These are the categories whose parent has CategoryID 1.
                                var roots = CSObject<DSCategory, int>.List(
                                        "ParentCategory.CategoryID = 1 and DataSource = @ds", "@ds", ds);
                                foreach (DSCategory curRoot in roots)
                                {
                                    curRoot.ChildCategories.RemoveAll();
                                    curRoot.Save();
                                }
                            }
                            relations.Add(dsMapped.ID, dsMapped.Struct.Relations);
                            // The root entry's Ts is not counted toward the relation timestamp.
                            if (!isAddRelations && curSCatToSCatTS < dsMapped.Struct.Ts)
                                curSCatToSCatTS = dsMapped.Struct.Ts;

                        }                        
                        if (!isAddRelations)
                            dsCategory.Save();
                    }
                    foreach(int key in relations.Keys)
                    {
                        List<DSCategoryMapped.Structure.Relation> relation = relations[key];
                        // Key -1 has no parent row. The parent is chosen per child from its top
                        // category by GetTopDSCategory.
                        bool isTopMostCategory = (key == -1);
                        DSCategory curTopMost = null;
                        if (!isTopMostCategory)
                            curTopMost =
                                CSObject<DSCategory>.ReadUsingUniqueField("ServerID", key);
                        for (int i = 0; i < relation.Count; i++)
                        {
                            DSCategory childCategory = 
                                    CSObject<DSCategory>.ReadUsingUniqueField("ServerID", relation[i].Child);

                            if (childCategory != null)
                            {
                                if (isTopMostCategory)
                                {
                                    curTopMost = GetTopDSCategory(curTopMost, childCategory, ds);
                                }
                                // Lvl 0 adds no link. Every deeper level is added to
                                // ChildCategories, and only Lvl 1 is also added to
                                // ImmediateChildCategories.
                                if (relation[i].Lvl > 0)
                                {
                                    curTopMost.ChildCategories.Add(childCategory);
                                    if (relation[i].Lvl == 1)
                                        curTopMost.ImmediateChildCategories.Add(childCategory);
                                }
                            }
                        }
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
                // The daily refresh stamp needs at least one active subcategory and no skipped
                // category.
                if (!updateDSTS && ds.SubCategories.FilteredBy("Active = 1").Count != 0)
                    Timestamp.SetValue(TimestampData.GetDSCategoryUpdTsKey(ds.DataSourceID), TimestampConverter.GetCurrentTimestamp());
                // The product and the similar products below follow the same rules as
                // ProductsUpdater, except that no product timestamps are recorded and Price is not
                // set.
                ProductMapped productMapped = qrData.product;
                bool isUpdateProduct = false;
                curSCatTS = -1;
                curSCatToSCatTS = -1;
                Product product = CSObject<Product, int>.ReadSafe(productMapped.ID);
                if (product == null)
                {
                    product = CSObject<Product>.New();
                    product.ProductID = productMapped.ID;
                    isUpdateProduct = true;
                }
                else if (product.UpdateTime < productMapped.Info.Ts)
                    isUpdateProduct = true;
                if (isUpdateProduct)
                {
                    //Tables update
                    product.Active = productMapped.Info.IsActive;
                    product.UpdateTime = productMapped.Info.Ts;
                    if (productMapped.Info.IsActive)
                    {
                        DSCategory category = CSObject<DSCategory>.
                                                            ReadUsingUniqueField("ServerID", productMapped.Info.Category);
                        if (category != null)
                        {
                            product.Name = productMapped.Info.Name;
                            product.Category = category;
                            product.PreviewImageURL = productMapped.Info.PreviewUrl;
                            product.ModelType = (ModelType)productMapped.Info.ModelType;
                            product.Article = productMapped.Info.Article;
                            product.OrderNum = productMapped.Info.Order;
                        }
                        else
                        {
                            product.Delete();
                        }
                    }
                }
                if (productMapped.Specs != null)
                {
                    product.AttributeValues.DeleteAll();
                    foreach (var curSpec in productMapped.Specs)
                    {
                        var entityAttributes =
                                    CSObject<EntityAttribute, int>.List("Key=@Key", "@Key", curSpec.ID);
                        if (entityAttributes.Count > 0)
                        {
                            ProductAttributeValue curProductAttributeValue =
                                                    CSObject<ProductAttributeValue>.New();
                            var curEntityAttributes = entityAttributes[0];
                            curProductAttributeValue.Value = curSpec.Value;
                            curProductAttributeValue.Attribute = curEntityAttributes;
                            product.AttributeValues.Add(curProductAttributeValue);
                        }
                    }
                }
                product.Save();
                foreach (ProductMapped productSimilarMapped in qrData.similarProducts)
                {   
                    isUpdateProduct = false;
                    Product similarProduct = CSObject<Product, int>.ReadSafe(productSimilarMapped.ID);
                    if (similarProduct == null)
                    {
                        similarProduct = CSObject<Product>.New();
                        similarProduct.ProductID = productSimilarMapped.ID;
                        isUpdateProduct = true;
                    }
                    else if (similarProduct.UpdateTime < productSimilarMapped.Info.Ts)
                        isUpdateProduct = true;
                    if (isUpdateProduct)
                    {
                        //Tables update
                        similarProduct.Active = productSimilarMapped.Info.IsActive;
                        similarProduct.UpdateTime = productSimilarMapped.Info.Ts;
                        if (productSimilarMapped.Info.IsActive)
                        {
                            DSCategory category = CSObject<DSCategory>.
                                                                ReadUsingUniqueField("ServerID", productSimilarMapped.Info.Category);
                            if (category != null)
                            {
                                similarProduct.Name = productSimilarMapped.Info.Name;
                                similarProduct.Category = category;
                                similarProduct.PreviewImageURL = productSimilarMapped.Info.PreviewUrl;
                                similarProduct.ModelType = (ModelType)productSimilarMapped.Info.ModelType;
                                similarProduct.Article = productSimilarMapped.Info.Article;
                            }
                            else
                            {
                                similarProduct.Delete();
                            }
                        }
                    }
                    if (productSimilarMapped.Specs != null)
                    {
                        similarProduct.AttributeValues.DeleteAll();
                        foreach (var curSpec in productSimilarMapped.Specs)
                        {
                            var entityAttributes =
                                        CSObject<EntityAttribute, int>.List("Key=@Key", "@Key", curSpec.ID);
                            if (entityAttributes.Count > 0)
                            {
                                ProductAttributeValue curProductAttributeValue =
                                                        CSObject<ProductAttributeValue>.New();
                                var curEntityAttributes = entityAttributes[0];
                                curProductAttributeValue.Value = curSpec.Value;
                                curProductAttributeValue.Attribute = curEntityAttributes;
                                similarProduct.AttributeValues.Add(curProductAttributeValue);
                            }
                        }
                    }
                    similarProduct.Save();
                }
                    
            }
            catch (Exception)
            {

                ResultCode = UpdatersResult.DATABASE_ERROR;
            }
        }

        /// <summary>
        /// Category with ID 1 is the common parent of all per-top-category roots. It is loaded
        /// lazily once per updater.
        /// </summary>
        private DSCategory TopMostCategory
        {
            get {
                if (topMostCategory == null)
                    topMostCategory = CSObject<DSCategory, int>.ReadSafe(1);
                return topMostCategory; 
            }    
        }

        /// <summary>
        /// Returns the root for the child's top category within the source. It reuses the current
        /// root while consecutive children share a top category, and creates the root when it is
        /// missing.
        /// </summary>
        private DSCategory GetTopDSCategory(DSCategory curTopCategory, 
                                            DSCategory childCategory, DataSource source)
        {
            if (curTopCategory != null && curTopCategory.TopCategory == childCategory.TopCategory)
                return curTopCategory;
            // The previous root is saved before switching, because its added children would
            // otherwise be lost. The caller saves only the last root.
            if (curTopCategory != null)
                curTopCategory.Save();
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

        public QRProductUpdater(int idProduct)
        {
            this.productID = idProduct;
        }
    }
}
