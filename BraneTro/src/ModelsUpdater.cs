/*
 * Pulls the display models of one product from the server and mirrors them into local storage.
 * Update fetches synchronously and passes the JSON to UpdateData; UpdateAsync starts the same
 * request and passes this updater along. UpdateData parses the list and writes every record in one
 * transaction. It then stores two timestamps per product: the newest model Ts, which the
 * constructor reads back as the time sent on the next request, and the current time, which
 * IsUpdateRequired compares against DayInterval. ResultCode carries the outcome of UpdateData back
 * to Update.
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
    /// <summary>
    /// Syncs the 2D, 3D or pseudo-3D display models of one product. The kind of model written
    /// depends on the product's ModelType, so a product of any other type stores nothing.
    /// </summary>
    public class ModelsUpdater : UpdaterAbs
    {
        /// <summary>
        /// Newest model Ts saved by an earlier run, read in the constructor from the model-info key
        /// and sent with every request for this product.
        /// </summary>
        private int time;

        private Product product;

        public override void UpdateAsync()
        {
            // Sends the same product ID and stored time as Update, passing this updater to the
            // asynchronous call.
            Server.GetModelsAsync(product.ProductID, time, this);
        }

        public override UpdatersResult Update()
        {
            // A server error is mapped to an updater result and returned at once, so nothing is
            // parsed or written.
            RequestResult rr = Server.GetModels(product.ProductID, time);
            if (rr.resultCode != ServerErrors.NO_ERRORS)
                return this.GetUpdateErrorFromServerError(rr.resultCode);
            UpdateData(rr.resultJsonString);
            // ResultCode is the value UpdateData left behind: COMPLETE, PARSING_ERROR or
            // DATABASE_ERROR.
            return ResultCode;
        }

        protected override void UpdateData(string jsonData)
        {
            ModelJsonMapper mapper = new ModelJsonMapper();
            List<ModelBaseMapped> listData = null;
            // Set first so that it remains the result unless a later step fails and overwrites it.
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                listData = mapper.ToObjectsList(jsonData);
                // A null list is handled like a parse exception, so both end as PARSING_ERROR.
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
                // Holds the largest Ts in the list, with -1 meaning none was seen; for Ts values
                // 120, 340 and 200 it ends at 340.
                int updateTimeStamp = -1;
                if (listData.Count > 0)
                {
                    // Every model is saved inside this one transaction, and Commit is reached only
                    // if no save or cast throws.
                    using (var saveTransaction = new CSTransaction(IsolationLevel.ReadUncommitted))
                    {
                        foreach (ModelBaseMapped modelInfo in listData)
                        {
                            // The maximum is taken before the switch, so records that are skipped
                            // or fall into the default case still raise the stored timestamp.
                            if (updateTimeStamp < modelInfo.Ts)
                                updateTimeStamp = modelInfo.Ts;
                            bool isUpdate = false;

                            // Each branch reads the model by ID, creates it when absent, and
                            // rewrites it only when the stored UpdateTime is strictly older than
                            // Ts; a stored 500 with an incoming 500 is skipped, while 501 is
                            // written.
                            switch (product.ModelType)
                            {
                                case ModelType.Model3D:
                                    Model3D m3D = CSObject<Model3D, int>.ReadSafe(modelInfo.ID);
                                    if (m3D == null)
                                    {
                                        m3D = CSObject<Model3D>.New();
                                        m3D.ModelID = modelInfo.ID;
                                        isUpdate = true;
                                    }
                                    else if (m3D.UpdateTime < modelInfo.Ts)
                                        isUpdate = true;
                                    if (isUpdate)
                                    {
                                        m3D.Active = modelInfo.IsActive;
                                        m3D.UpdateTime = modelInfo.Ts;
                                        // An inactive record saves only Active and UpdateTime, so
                                        // its other fields keep their old values, or defaults when
                                        // it is new.
                                        if (modelInfo.IsActive)
                                        {
                                            // If the payload has a different runtime type the cast
                                            // throws InvalidCastException, which the outer catch
                                            // turns into DATABASE_ERROR.
                                            Model3DMapped m =
                                                            (Model3DMapped)modelInfo.model;
                                            m3D.PreviewImageURL = m.PreviewImg;
                                            m3D.Depth = m.Depth;
                                            m3D.Height = m.Height;
                                            m3D.Width = m.Width;
                                            m3D.ModelFileURL = m.ModelFileURL;
                                            m3D.Product = product;
                                            m3D.TextureURL = m.TextureURL;
                                        }
                                        m3D.Save();
                                    }
                                    break;
                                case ModelType.Model2D:
                                    Model2D m2D = CSObject<Model2D, int>.ReadSafe(modelInfo.ID);
                                    if (m2D == null)
                                    {
                                        m2D = CSObject<Model2D>.New();
                                        m2D.ModelID = modelInfo.ID;
                                        isUpdate = true;
                                    }
                                    else if (m2D.UpdateTime < modelInfo.Ts)
                                        isUpdate = true;
                                    if (isUpdate)
                                    {
                                        m2D.Active = modelInfo.IsActive;
                                        m2D.UpdateTime = modelInfo.Ts;
                                        if (modelInfo.IsActive)
                                        {
                                            Model2DMapped m = (Model2DMapped)modelInfo.model;
                                            m2D.PreviewImageURL = m.PreviewImg;
                                            m2D.Height = m.Height;
                                            m2D.Width = m.Width;
                                            m2D.Product = product;
                                            m2D.TextureURL = m.TextureURL;
                                        }
                                        m2D.Save();
                                    }
                                    break;
                                // The pseudo-3D model keeps one texture URL per face, six in all,
                                // instead of the single TextureURL of the other kinds.
                                case ModelType.ModelPseudo3D:
                                    ModelPseudo3D mPs3D = CSObject<ModelPseudo3D, int>.ReadSafe(modelInfo.ID);
                                    if (mPs3D == null)
                                    {
                                        mPs3D = CSObject<ModelPseudo3D>.New();
                                        mPs3D.ModelID = modelInfo.ID;
                                        isUpdate = true;
                                    }
                                    else if (mPs3D.UpdateTime < modelInfo.Ts)
                                        isUpdate = true;
                                    if (isUpdate)
                                    {
                                        mPs3D.Active = modelInfo.IsActive;
                                        mPs3D.UpdateTime = modelInfo.Ts;
                                        if (modelInfo.IsActive)
                                        {
                                            ModelPs3DMapped m = (ModelPs3DMapped)modelInfo.model;
                                            mPs3D.PreviewImageURL = m.PreviewImg;
                                            mPs3D.Depth = m.Depth;
                                            mPs3D.Height = m.Height;
                                            mPs3D.Width = m.Width;
                                            mPs3D.Product = product;
                                            mPs3D.LeftTextureURL = m.LeftTextureURL;
                                            mPs3D.RightTextureURL = m.RightTextureURL;
                                            mPs3D.TopTextureURL = m.TopTextureURL;
                                            mPs3D.BottomTextureURL = m.BottomTextureURL;
                                            mPs3D.FrontTextureURL = m.FrontTextureURL;
                                            mPs3D.RearTextureURL = m.RearTextureURL;
                                        }
                                        mPs3D.Save();
                                    }
                                    break;
                                // For any other ModelType nothing is written, although the loop
                                // still advances updateTimeStamp.
                                default:
                                    break;
                            }                           
                        }
                        saveTransaction.Commit();
                    }
                }
                // Written only after the commit, and only when the list was non-empty, so the next
                // constructor sends the newest Ts that was processed.
                if (updateTimeStamp != -1)
                    Timestamp.SetValue(TimestampData.GetModelsInfoUpdTsKey(product.ProductID), updateTimeStamp);
            } 
            catch (Exception e2)
            {
                // The exception is printed to the console and the method returns before the
                // models-update time is set.
                System.Console.WriteLine(e2);
                ResultCode = UpdatersResult.DATABASE_ERROR;
                return;
            }
            // Marks the check time for IsUpdateRequired, even after an empty response, but only
            // when the product has at least one model of any kind.
            if ((product.Models2D.Count > 0) || (product.ModelsPseudo3D.Count > 0) || (product.Models3D.Count > 0))
                Timestamp.SetValue(TimestampData.GetModelsUpdTsKey(product.ProductID), TimestampConverter.ConvertToUnixTimestamp(DateTime.UtcNow));
        }

        /// <summary>
        /// True once the current Unix timestamp is at least DayInterval past the stored
        /// models-update time; with a stored 1000 and a current value of 1000 plus DayInterval, the
        /// difference equals the interval and the method returns true.
        /// </summary>
        public static bool IsUpdateRequired(Product product)
        {
            int t1 = Timestamp.GetValue(TimestampData.GetModelsUpdTsKey(product.ProductID));
            int t2 = TimestampConverter.ConvertToUnixTimestamp(DateTime.UtcNow);
            if ((t2 - t1) >= TimestampData.DayInterval)
                return true;
            return false;
        }

        public ModelsUpdater(Product product)
        {
            this.product = product;
            // Loads the stored model-info time before any request is made, so a later Update or
            // UpdateAsync sends it.
            this.time = Timestamp.GetValue(TimestampData.GetModelsInfoUpdTsKey(product.ProductID));
        }
    }
}
