/*
 * Downloads the products of one data source and mirrors them into local storage, much as the model
 * updater does for one product. Update and UpdateAsync send the stored info timestamp and the
 * source ID, and UpdateData writes all products in one transaction. A product is rewritten only
 * when the server's Ts is newer than its local one, while its attribute values are replaced
 * whenever specs arrive. Two timestamps per data source are then stored: the newest product Ts,
 * sent on the next request, and the current time, read by IsUpdateRequired.
 */
using System;
using System.Collections.Generic;
using JalleZo;
using Vici.CoolStorage;
using System.Data;
using DraneNiaNetwork.Async;
using DraneNiaNetwork;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;

namespace BraneTro
{
    public class ProductsUpdater : UpdaterAbs
    {
        /// <summary>
        /// Newest product Ts from an earlier run, read from the products-info key of the source.
        /// </summary>
        private int time;

        private DataSource source;

        public override void UpdateAsync()
        {
            Server.GetProductsAsync(time, source.DataSourceID, this);
        }

        public override UpdatersResult Update()
        {
            RequestResult rr = Server.GetProducts(time, source.DataSourceID);
            if (rr.resultCode != ServerErrors.NO_ERRORS)
                return this.GetUpdateErrorFromServerError(rr.resultCode);
            UpdateData(rr.resultJsonString);
            return ResultCode;
        }

        protected override void UpdateData(string jsonData)
        {
            ProductJsonMapper mapper = new ProductJsonMapper();
            List<ProductMapped> listData = null;
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                listData = mapper.ToObjectsList(jsonData);
                if (listData == null)
                    throw new NullReferenceException();
            }
            catch (Exception)
            {
                ResultCode = UpdatersResult.PARSING_ERROR;
                return;
            }            
            try
            {
                int updateTimeStamp = -1;
                // Cleared when an active product names a category that is not stored locally, so
                // the info timestamp keeps its old value and a later updater asks again from that
                // older time.
                var updateProductTS = true;
                if (listData.Count > 0) 
                {
                    using (var saveTransaction = new CSTransaction(IsolationLevel.ReadUncommitted))
                    {
                        foreach (ProductMapped product in listData)
                        {

                            bool isUpdate = false;
                            // A product missing locally is created and always written; an existing
                            // one only when its UpdateTime is strictly less than the incoming Ts.
                            Product p = CSObject<Product, int>.ReadSafe(product.ID);
                            if (p == null)
                            {
                                p = CSObject<Product>.New();
                                p.ProductID = product.ID;
                                isUpdate = true;
                            }
                            else if (p.UpdateTime < product.Info.Ts)
                                isUpdate = true;
                            if (isUpdate)
                            {
                                //Tables update
                                p.Active = product.Info.IsActive;
                                p.UpdateTime = product.Info.Ts;
                                if (product.Info.IsActive)
                                {
                                    // Categories are matched on their ServerID field, so they must
                                    // already be stored before these products arrive.
                                    DSCategory category = CSObject<DSCategory>.
                                                                        ReadUsingUniqueField("ServerID", product.Info.Category);
                                    if (category != null)
                                    {
                                        p.Name = product.Info.Name;
                                        p.Category = category;
                                        p.PreviewImageURL = product.Info.PreviewUrl;
                                        p.ModelType = (ModelType)product.Info.ModelType;
                                        p.Article = product.Info.Article;
                                        p.OrderNum = product.Info.Order;
                                        p.Price = product.Info.Price;
                                    }
                                    else
                                    {
                                        // The product is deleted and continue skips its specs, its
                                        // Ts and its Save, so it does not raise updateTimeStamp.
                                        updateProductTS = false;
                                        p.Delete();
                                        continue;
                                    }
                                }                           

                            }
                            // Runs even when the product itself was not newer: a non-null Specs
                            // list replaces all attribute values, a spec whose key matches no
                            // EntityAttribute is dropped, and only the first match is used.
                            if (product.Specs != null)
                            {
                                p.AttributeValues.DeleteAll();
                                foreach (var curSpec in product.Specs)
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
                                        p.AttributeValues.Add(curProductAttributeValue);
                                    }
                                }
                            }
                            // Taken after the continue, so only products that reach Save count
                            // toward the stored maximum.
                            if (updateTimeStamp < product.Info.Ts)
                                updateTimeStamp = product.Info.Ts;
                            p.Save();
                        }
                        saveTransaction.Commit();
                    }
                }
                // Both conditions are needed: the list was non-empty and every active product
                // found its category.
                if (updateProductTS && updateTimeStamp != -1)
                    Timestamp.SetValue(TimestampData.GetProductsInfoUpdTsKey(source.DataSourceID), updateTimeStamp);
            } 
            catch (Exception e2)
            {
                System.Console.WriteLine(e2);
                ResultCode = UpdatersResult.DATABASE_ERROR;
                return;
            }
            // The check time used by IsUpdateRequired is recorded only when the source has at
            // least one product, even if this response was empty.
            if (source.GetAllProducts().Count != 0)
                Timestamp.SetValue(TimestampData.GetProductsUpdTsKey(source.DataSourceID), TimestampConverter.GetCurrentTimestamp());
        }

        /// <summary>
        /// True when the current timestamp is at least DayInterval past the stored products-update
        /// time of the source.
        /// </summary>
        public static bool IsUpdateRequired(DataSource dataSource)
        {           
            int t1 = Timestamp.GetValue(TimestampData.GetProductsUpdTsKey(dataSource.DataSourceID));
            int t2 = TimestampConverter.GetCurrentTimestamp();
            if ((t2 - t1) >= TimestampData.DayInterval)
                return true;
            return false;
        }

        public ProductsUpdater(DataSource source)
        {
            this.source = source;
            time = Timestamp.GetValue(TimestampData.GetProductsInfoUpdTsKey(source.DataSourceID));
        }
    }
}
