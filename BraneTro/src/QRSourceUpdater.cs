/*
 * Fetches one data source's QR record from the server and writes it into the local database,
 * either as an asynchronous request or as a synchronous call that returns an outcome code. Update
 * passes server failures straight back as updater codes, and otherwise hands the JSON to
 * UpdateData. UpdateData parses the JSON, stores the channel with its top categories, then the
 * source's info, attribute values and category placement, and records the outcome in ResultCode.
 */
namespace BraneTro
{
    public class QRSourceUpdater : UpdaterAbs
    {
        /// <summary>
        /// Passes this updater to Server.GetQRSource instead of waiting for a response, so nothing
        /// is returned here.
        /// </summary>
        public override void UpdateAsync()
        {
            Server.GetQRSource(idSource, this);
        }
        ///<summary>
        ///Обновляет информацию об источнике, номер которого содержиться в 
        ///ссылке на QR-код
        ///ERRORS: 
        ///INTERNET_ERROR - отсутсвует интернет соединение
        ///TIME_OUT_ERROR - превышен таймаут запроса к серверу
        ///PARSING_ERROR - неожиданное переданного с сервера JSON-объекта
        ///DATABASE_ERROR - ошибка при сохранении в базу данных
        ///</summary>
        public override UpdatersResult Update()
        {
            // A non-success server code is translated by the inherited
            // GetUpdateErrorFromServerError and UpdateData is skipped, so nothing is written.
            var response = Server.GetQRSource(idSource);
            if (response.resultCode != DraneNiaNetwork.ServerErrors.NO_ERRORS)
            {
                return GetUpdateErrorFromServerError(response.resultCode);
            }
            UpdateData(response.resultJsonString);
            // This is the value UpdateData left behind: COMPLETE, PARSING_ERROR or DATABASE_ERROR.
            return ResultCode;
        }
        protected override void UpdateData(string jsonData)
        {
            var parser = new DraneNiaMappers.Mappers.QRMapper();
            DraneNiaMappers.Models.QRData qrData = null;
            // Starts as COMPLETE and is overwritten only by the two catch blocks below.
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                qrData = parser.ToObject(jsonData);
                // A null mapping result is treated like a malformed payload and ends as
                // PARSING_ERROR.
                if (qrData == null)
                    throw new System.NullReferenceException();

            }
            catch (System.Exception)
            {
                ResultCode = UpdatersResult.PARSING_ERROR;
                // Returning here means a parse failure leaves the database untouched.
                return;
            }
            try
            {
                    // Any exception from here on, including a missing nested object, is reported
                    // as DATABASE_ERROR; saves already made in this block are not reverted by this
                    // method.
                    DraneNiaMappers.Models.CategoryMenuMapped channelMapped = qrData.channel;
                    var databaseChannel = JalleZo.Channel.ReadSafe(channelMapped.Info.ID);
                    if (databaseChannel == null)
                    {
                        databaseChannel = JalleZo.Channel.New();
                        databaseChannel.ChannelID = channelMapped.Info.ID;
                    }
                    // The update time and active flag are written even for an inactive channel;
                    // its name, order and categories change only when it is active.
                    databaseChannel.UpdateTime = qrData.channel.UpdateTime;
                    databaseChannel.Active = qrData.channel.Info.IsActive;
                    if (qrData.channel.Info.IsActive)
                    {
                        databaseChannel.Name = qrData.channel.Info.Name;
                        databaseChannel.OrderNum = qrData.channel.Info.Order;
                        // Every current top category is detached before saving, so categories
                        // absent from the payload lose their channel link; the refreshed
                        // collection is then refilled from the payload.
                        foreach (var tCategory in databaseChannel.TopCategories)
                        {
                            tCategory.Channel = null;
                        }
                        databaseChannel.Save();
                        databaseChannel.TopCategories.Refresh();
                        foreach (var category in qrData.channel.Categories)
                        {
                            JalleZo.TopCategory databaseTopCategory = JalleZo.TopCategory.ReadSafe(category.ID);
                            if (databaseTopCategory == null)
                            {
                                databaseTopCategory = JalleZo.TopCategory.New();
                                databaseTopCategory.CategoryID = category.ID;
                            }
                            // An inactive category keeps its stored name and order; only its flag
                            // changes.
                            databaseTopCategory.Active = category.IsActive;
                            if (category.IsActive)
                            {
                                databaseTopCategory.Name = category.Name;
                                databaseTopCategory.OrderNum = category.Order;
                            }
                            databaseChannel.TopCategories.Add(databaseTopCategory);
                        }
                    }
                    databaseChannel.Save();
                
                    DraneNiaMappers.Models.DataSourceMapped source = qrData.source;
                    bool modelContainDataSourceInfo = (source.Info != null);
                    bool modelContainCategoriesInfo = (source.Category != null);

                    var dataBaseSource = JalleZo.DataSource.ReadSafe(source.ID);
                    if (dataBaseSource == null)
                    {
                        dataBaseSource = JalleZo.DataSource.New();
                        dataBaseSource.DataSourceID = source.ID;
                    }
                    else
                    {
                        // For an existing source, info and category placement are applied only
                        // when the payload timestamp is strictly newer: stored 100 with payload
                        // 100 is skipped, payload 101 is applied. The && stops before Ts is read
                        // when that section is null.
                        modelContainDataSourceInfo = modelContainDataSourceInfo && (source.Info.Ts > dataBaseSource.UpdateTime);
                        modelContainCategoriesInfo = modelContainCategoriesInfo && (source.Category.Ts > dataBaseSource.TopCategoryToDataSourceUpdateTime);
                    }

                    if (modelContainDataSourceInfo)
                    {
                        int dataSourceUpdateTime = source.Info.Ts;
                        dataBaseSource.Active = source.Info.IsActive;
                        dataBaseSource.UpdateTime =dataSourceUpdateTime;
                        dataBaseSource.LogoURL = source.Info.PreviewUrl;
                        dataBaseSource.Name = source.Info.Name;
                    }
                    // When Specs is present, all attribute values are replaced; a spec whose ID
                    // matches no EntityAttribute Key is dropped, and with several matches the
                    // first is used. A null Specs keeps the existing values.
                    if (source.Specs != null)
                    {
                        dataBaseSource.AttributeValues.DeleteAll();
                        foreach (var spec in source.Specs)
                        {
                            var attrList =  JalleZo.EntityAttribute.List("Key=@Key", "@Key", spec.ID);
                            if (attrList.Count > 0)
                            {
                                var attribute = JalleZo.DataSourceAttributeValue.New();
                                attribute.Value = spec.Value;
                                attribute.Attribute = attrList[0];
                                dataBaseSource.AttributeValues.Add(attribute);
                            }
                        }
                    }
                    dataBaseSource.Save();
                    if (modelContainCategoriesInfo)
                    {
                        int defaultOrder = -1;
                        int topCategoryToDataSourceUpdateTime = source.Category.Ts;
                        bool allTopCategoriesExist = true;

                        // Existing placements are removed before the rebuild, and entries whose
                        // top category is not in the database are skipped.
                        dataBaseSource._OrderedDataSources.DeleteAll();
                        foreach (var category in source.Category.Struct)
                        {
                                var dataBaseTopCategory = JalleZo.TopCategory.ReadSafe(category.ID);
                                if (dataBaseTopCategory != null)
                                {
                                    var categoryEntry = JalleZo.OrderedDataSource.New();
                                    categoryEntry.TopCategory = dataBaseTopCategory;
                                    categoryEntry.OrderNum = category.Order;
                                    // defaultOrder tracks the lowest Order among stored entries,
                                    // with -1 meaning none yet; orders 3, 1, 2 give 1.
                                    if (category.Order < defaultOrder || defaultOrder == -1)
                                    {
                                        defaultOrder = category.Order;
                                    }                                    
                                    categoryEntry.DataSource = dataBaseSource;
                                    categoryEntry.Save();
                                }else
                                    allTopCategoriesExist = false;
                        }
                        // If any category was missing, the old timestamp stays, so the same
                        // payload still counts as newer and is retried next time, while the
                        // rebuilt entries remain saved. An empty Struct sets OrderNum to -1.
                        if (allTopCategoriesExist)
                        {
                            dataBaseSource.TopCategoryToDataSourceUpdateTime = topCategoryToDataSourceUpdateTime;
                            dataBaseSource.OrderNum = defaultOrder;
                            dataBaseSource.Save();
                        }
                    }
                
            }
            catch (System.Exception)
            {
                ResultCode = UpdatersResult.DATABASE_ERROR;
            }            
        }

        /// <summary>
        /// Source ID given at construction and used by both the synchronous and the asynchronous
        /// fetch.
        /// </summary>
        int idSource;
        public QRSourceUpdater(int idSource)
        {
            this.idSource = idSource;
        }
    }
}
