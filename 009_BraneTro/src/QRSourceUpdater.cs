namespace BraneTro
{
    /// <summary>
    /// Fetches one data source by the id found in a QR link and writes its channel, categories,
    /// attributes and category order into the local database.
    /// </summary>
    public class QRSourceUpdater : UpdaterAbs
    {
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
            // Server errors are mapped to updater results before any parsing, so the database is
            // left untouched on a failed request.
            var response = Server.GetQRSource(idSource);
            if (response.resultCode != DraneNiaNetwork.ServerErrors.NO_ERRORS)
            {
                return GetUpdateErrorFromServerError(response.resultCode);
            }
            UpdateData(response.resultJsonString);
            return ResultCode;
        }
        protected override void UpdateData(string jsonData)
        {
            var parser = new DraneNiaMappers.Mappers.QRMapper();
            DraneNiaMappers.Models.QRData qRType = null;
            // Starts as COMPLETE; each later failure overwrites it, so the value read after
            // UpdateData is the first failure hit, or success.
            ResultCode = UpdatersResult.COMPLETE;
            try
            {
                qRType = parser.ToObject(jsonData);
                // A null parse result is treated the same as a malformed JSON object and reported
                // as PARSING_ERROR.
                if (qRType == null)
                    throw new System.NullReferenceException();

            }
            catch (System.Exception)
            {
                ResultCode = UpdatersResult.PARSING_ERROR;
                return;
            }
            try
            {
                CategoriesMenuUpdater.SaveChannel(qRType.channel);
                DataSourcesUpdater.SaveDataSource(qRType.source);
            }
            catch (System.Exception)
            {
                // Any failure while saving reports DATABASE_ERROR; rows saved before the failure
                // stay in the database.
                ResultCode = UpdatersResult.DATABASE_ERROR;
            }            
        }

        int idSource;
        public QRSourceUpdater(int idSource)
        {
            this.idSource = idSource;
        }
    }
}
