using System;
using DraneNiaNetwork.Async;

namespace DraneNiaNetwork
{
    public class ServerAPI : ServerAbs
    {
        /// <summary>
        /// Lazy creation with no locking, so the first call should come from a single thread.
        /// </summary>
        static ServerAPI ServerInstance = null;
        public static ServerAPI GetInstance()
        {
            if (ServerInstance == null)
                ServerInstance = new ServerAPI();
            return ServerInstance;
        }

        /// <summary>
        /// Выставить уникальный идентификатор Android девайса
        /// </summary>
        public void SetUniqueDeviceID(string deviceID)
        {
            // Sent in the X-Device header on every later request and download; requests made
            // before this call carry it unset.
            DeviceID = deviceID;
        }

        /// <summary>
        /// Sent to the server root URL, which is the same endpoint used for specs and statistics.
        /// </summary>
        public RequestResult GetAttributes(Int32 info_ts)
        {
            return DoRequest(ServerParams.AttributiesUrl, RequestParamsStringBuilder.AttributesRequest(info_ts));
        }

        /// <summary>
        /// Асинхронный запрос на получение аттрибутов
        /// </summary>
        /// <param name="info_ts"> Локальное время изменения данных </param>
        /// <param name="listener"> Слушатель, который получит результат выполнения </param>
        public void GetAttributesAsync(Int32 info_ts, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.AttributiesUrl, RequestParamsStringBuilder.AttributesRequest(info_ts), listener);
        }

        /// <summary>
        /// Запрос по идентификатору на получение данных информации об продукте
        /// </summary>
        public RequestResult GetSpecs(Int32 id, Int32 time)
        {
            return DoRequest(ServerParams.SpecsUrl, RequestParamsStringBuilder.SpecsRequest(id, time));
        }

        public void GetSpecsAsync(Int32 id, Int32 time, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.SpecsUrl, RequestParamsStringBuilder.SpecsRequest(id, time), listener);
        }

        /// <summary>
        /// Запрос категорий источников данных
        /// </summary>
        /// <param name="source">источник данных</param>
        /// <param name="info_time">Время последнего обновления информации дата верноции</param>
        /// <param name="relation_time">Время последнего обновления связи источника данных с категорией</param>
        /// <returns>Категории источников данных, которые имеют отношение к заданному источнику данных</returns>
        public RequestResult GetDSCategory(Int32 source, Int32 info_time, Int32 relation_time)
        {
            return DoRequest(ServerParams.DSCategoriesUrl, RequestParamsStringBuilder.DSCategoryRequest(source, info_time, relation_time));
        }

        public void GetDSCategoryAsync(Int32 source, Int32 info_time, Int32 relation_time, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.DSCategoriesUrl, RequestParamsStringBuilder.DSCategoryRequest(source, info_time, relation_time), listener);
        }

        /// <summary>
        /// Запрос источников данных
        /// </summary>
        /// <param name="cat_time">Время последнего обновления категорий источников данных</param>
        /// <param name="info_time">Время последнего обновления информации источников данных</param>
        /// <param name="channel">Идентификатор канала</param>
        /// <param name="category">Идентификатор категорий</param>
        public RequestResult GetSources(int cat_time, int info_time, int channel, int category)
        {
            return DoRequest(ServerParams.DataSourcesUrl, RequestParamsStringBuilder.SourcesRequest(cat_time, info_time, channel, category));
        }

        public void GetSourcesAsync(int cat_time, int info_time, int channel, int category, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.DataSourcesUrl, RequestParamsStringBuilder.SourcesRequest(cat_time, info_time, channel, category), listener);
        }

        /// <summary>
        /// Запрос данных о продуктах
        /// </summary>
        /// <param name="time">Время последнего обновления продуктов</param>
        /// <param name="source">ID источника</param>
        public RequestResult GetProducts(int time, int source)
        {
            return DoRequest(ServerParams.ProductsUrl, RequestParamsStringBuilder.ProductsRequest(time, source));
        }

        public void GetProductsAsync(int time, int source, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.ProductsUrl, RequestParamsStringBuilder.ProductsRequest(time, source), listener);
        }

        /// <summary>
        /// Запрос данных о моделях
        /// </summary>
        /// <param name="id">id продукта</param>
        /// <param name="time">Время последнего обновления продуктов</param>
        public RequestResult GetModels(int id, int time)
        {
            return DoRequest(ServerParams.ModelsUrl, RequestParamsStringBuilder.ModelsRequest(id, time));
        }

        public void GetModelsAsync(int id, int time, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.ModelsUrl, RequestParamsStringBuilder.ModelsRequest(id, time), listener);
        }

        /// <summary>
        /// Отправка статистики
        /// </summary>
        /// <param name="messages">сообщения</param>
        /// <param name="timestamps">время</param>
        public RequestResult SendStatistics(string[] messages, uint[] timestamps)
        {
            // messages and timestamps are passed as separate arrays; how they are paired is left
            // to RequestParamsStringBuilder.
            return DoRequest(ServerParams.STATISTICS_ADD_URL, RequestParamsStringBuilder.StatisticRequest(messages, timestamps));
        }

        /// <summary>
        /// Async overload with the same name as the synchronous one, told apart only by the
        /// listener parameter.
        /// </summary>
        public void SendStatistics(string[] messages, uint[] timestamps, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.STATISTICS_ADD_URL, RequestParamsStringBuilder.StatisticRequest(messages, timestamps), listener);
        }

        /// <summary>
        /// Конвертация идентификатора из QR кода в информацию о продукте
        /// </summary>
        /// <param name="id"> Идентификатор из QR кода </param>
        public RequestResult GetQRProduct(int id)
        {
            return DoRequest(ServerParams.QRUrl, RequestParamsStringBuilder.QRProductRequest(id));
        }

        /// <summary>
        /// Product and source QR lookups use one URL and differ only in the request body.
        /// </summary>
        public void GetQRProduct(int id, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.QRUrl, RequestParamsStringBuilder.QRProductRequest(id), listener);
        }

        /// <summary>
        /// Конвертация идентификатора из QR кода в информацию об источнике
        /// </summary>
        /// <param name="id"> Идентификатор из QR кода </param>
        public RequestResult GetQRSource(int id)
        {
            return DoRequest(ServerParams.QRUrl, RequestParamsStringBuilder.QRSourceRequest(id));
        }

        public void GetQRSource(int id, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.QRUrl, RequestParamsStringBuilder.QRSourceRequest(id), listener);
        }

        /// <summary>
        /// Запрос для получения данных о категориях меню
        /// </summary>
        /// <param name="time">время локального обновления меню</param>
        public RequestResult GetCategoriesMenu(int time)
        {
            return DoRequest(ServerParams.CategoriesMenuUrl, RequestParamsStringBuilder.CategoriesMenuRequest(time));
        }

        public void GetCategoriesMenuAsync(int time, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.CategoriesMenuUrl, RequestParamsStringBuilder.CategoriesMenuRequest(time), listener);
        }

        /// <summary>
        /// Запрос для поиска источников данных
        /// </summary>
        public void GetFoundDataSourceAsync(string searchString, int page, IGetAsyncResponseStatus listener)
        {
            // Data-source search, product search and hints share SearchUrl; the request body tells
            // them apart.
            DoAsyncRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchDataSourceRequest(searchString, page), listener);
        }

        public RequestResult GetFoundDataSource(string searchString, int page)
        {
            return DoRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchDataSourceRequest(searchString, page));
        }

        /// <summary>
        /// Запрос для поиска продуктов
        /// </summary>
        public void GetFoundProductAsync(string searchString, int page, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchProductRequest(searchString, page), listener);
        }

        public RequestResult GetFoundProduct(string searchString, int page)
        {
            return DoRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchProductRequest(searchString, page));
        }

        /// <summary>
        /// Запрос для прогресса ввода текста (подсказки)
        /// </summary>
        public void GetSearchHintsAsync(string searchString, IGetAsyncResponseStatus listener)
        {
            DoAsyncRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchHintRequest(searchString), listener);
        }

        public RequestResult GetSearchHints(string searchString)
        {
            return DoRequest(ServerParams.SearchUrl, RequestParamsStringBuilder.SearchHintRequest(searchString));
        }

    }
}
