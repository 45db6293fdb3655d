/*
 * Stores everything received for one product looked up by ID: its channel, data source, source
 * categories, the product itself and its similar products. The order is needed, because products
 * find their category through a ServerID lookup, so SaveCategories must run before any product is
 * written. The channel, source and categories are passed to helpers of the other updaters, while
 * the products are written here with the same newer-Ts rule used for product lists. Unlike the
 * list updaters, this method opens no transaction and stores no timestamp, so repeating a request
 * starts from no saved state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalleZo;
using Vici.CoolStorage;
using DraneNiaNetwork.Async;
using DraneNiaNetwork;
using DraneNiaMappers.Mappers;
using DraneNiaMappers.Models;


namespace BraneTro
{
    public class QRProductUpdater : UpdaterAbs
    {
        /// <summary>
        /// Product ID given to the constructor and sent with both the synchronous and the
        /// asynchronous request.
        /// </summary>
        private int productID;

        public override void UpdateAsync()
        {
            // Asynchronous overload of the same server call, passing this updater along with the
            // ID.
            Server.GetQRProduct(productID, this);
        }

        public override UpdatersResult Update()
        {
            // On a server error the mapped result is returned and UpdateData is not called.
            RequestResult rr = Server.GetQRProduct(productID);
            if (rr.resultCode != ServerErrors.NO_ERRORS)
                return this.GetUpdateErrorFromServerError(rr.resultCode);
            UpdateData(rr.resultJsonString);
            return ResultCode;
        }

        protected override void UpdateData(string jsonData)
        {
            QRMapper mapper = new QRMapper();
            QRData qrData = null;
            // Stays COMPLETE unless parsing or saving throws.
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                qrData = mapper.ToObject(jsonData);
                // A null result is handled like a failed parse and ends as PARSING_ERROR.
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
                // Channel and data source are saved first, and the returned DataSource then owns
                // the saved categories.
                CategoriesMenuUpdater.SaveChannel(qrData.channel);
                DataSource ds = DataSourcesUpdater.SaveDataSource(qrData.source);
                new DSCategoriesUpdater(ds).SaveCategories(qrData.listDSCategory);
                ProductMapped productMapped = qrData.product;
                bool isUpdateProduct = false;
                // The main product is created when missing, and otherwise rewritten only when its
                // stored UpdateTime is strictly less than the incoming Ts.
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
                    // Inactive products keep their other fields and change only Active and
                    // UpdateTime.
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
                            // A category that is not stored locally leads to the product being
                            // deleted.
                            product.Delete();
                        }
                    }
                }
                // A non-null Specs list replaces every attribute value whether or not the product
                // was newer; specs with no matching EntityAttribute key are skipped.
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
                // Each similar product follows the same rules as the main one, but sets neither
                // OrderNum nor Price.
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
                    // Each similar product is saved in turn, so an exception part way leaves the
                    // earlier saves from this method without a transaction to roll them back.
                    similarProduct.Save();
                }
                    
            }
            catch (Exception)
            {

                // Any exception from the saves or helpers ends here as DATABASE_ERROR, without
                // printing it.
                ResultCode = UpdatersResult.DATABASE_ERROR;
            }
        }

        public QRProductUpdater(int idProduct)
        {
            // Only the ID is stored, and no timestamp is read because this updater never stores
            // one.
            this.productID = idProduct;
        }
    }
}
