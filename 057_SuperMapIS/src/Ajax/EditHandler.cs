/*
 * Handles AJAX editing requests for map layers, datasets, fields, layer locks and external tables,
 * and returns each answer as a serialized string. ProcessRequest checks the request, then picks a
 * private reader by the "method" parameter. Each reader pulls and cleans its parameters from the
 * request, then calls the public method of the same name. That method opens a TcpMap for the named
 * map, runs the operation, converts the result to its client-side type and, where the result
 * carries bounds, clears cached map data for that area. The plain and "ByUserID" versions match
 * step for step, except that the plain ones always pass an empty user ID to TcpMap.
 */
using SuperMap.IS.JavaScript;
using SuperMap.IS.Utility;
using System;
using System.Web;
using System.Web.SessionState;
using System.Collections;
using SuperMap.IS.Web;
using Entity = SuperMap.IS.JavaScript.Entity;
using EditResult = SuperMap.IS.JavaScript.EditResult;
using CopyDatasetParam = SuperMap.IS.JavaScript.CopyDatasetParam;
using ResultDatasetCopyParam = SuperMap.IS.JavaScript.ResultDatasetCopyParam;
using DatasetOperateResult = SuperMap.IS.JavaScript.DatasetOperateResult;
using CreateDatasetParam = SuperMap.IS.JavaScript.CreateDatasetParam;
using FieldOperateResult = SuperMap.IS.JavaScript.FieldOperateResult;
using Field = SuperMap.IS.JavaScript.Field;
using GetFieldsResult = SuperMap.IS.JavaScript.GetFieldsResult;
using GetExternalTableNamesResult = SuperMap.IS.JavaScript.GetExternalTableNamesResult;
using ExternalTableOperatorResult = SuperMap.IS.JavaScript.ExternalTableOperatorResult;
using MapParam = SuperMap.IS.Utility.MapParam;
using MapRect = SuperMap.IS.Utility.MapRect;

namespace  SuperMap.IS.Ajax
{
    /// <summary>
    /// 处理编辑功能请求Handler。
    /// </summary>
    public class EditHandler : IHttpHandler
    {
        /// <summary>
        /// 是否可以重用该Handler
        /// </summary>
        public bool IsReusable
        {
            // Returning true lets the runtime reuse one instance for many requests. This is
            // workable because the class keeps no instance fields, so every call works only on its
            // own locals.
            get { return true; }
        }

        /// <summary>
        /// 实现请求处理程序
        /// </summary>
        /// <param name="context">请求上下文</param>
        public void ProcessRequest(HttpContext context)
        {
            // A null context means there is nothing to answer, so the request ends without writing
            // any response.
            IHttpContext httpContext = HttpContextManager.Receive(context);
            if (httpContext == null)
            {
                return;
            }
            // The method name picks the operation. It goes to the security check before the
            // switch, so even an unknown name is checked first.
            string method = httpContext.Request["method"];

            //安全验证
            string errorInfo = string.Empty;
            // The check gets both the security token and the method name, and fills errorInfo when
            // it refuses. A refused request never reaches the switch below.
            if (!Helper.IsHandlerSecurity(httpContext.Request["handlerSecurity"], method, ref errorInfo))
            {
                // A refusal is sent in the same serialized form as normal results, with only the
                // error text filled in, so the client can read it the same way.
                var ex = new ExceptionEventArguments();
                ex.error = errorInfo;
                string exceptionResult = Internal.AjaxPro.JavaScriptSerializer.Serialize(ex);
                httpContext.Write(exceptionResult);
                return;    
            }
            
            // Each branch below sets this value. An unknown method leaves through the default
            // branch, so this empty value is never written.
            string returnValue = string.Empty;
            // The match is an exact string match and is case sensitive: "addentity" or a missing
            // method falls to the default branch. Each name maps to one private reader of the same
            // name.
            switch (method)
            {
                case "AddEntity":
                    returnValue = AddEntity(httpContext.Request);
                    break;
                case "AddEntityByUserID":
                    returnValue = AddEntityByUserID(httpContext.Request);
                    break;
                case "DeleteEntity":
                    returnValue = DeleteEntity(httpContext.Request);
                    break;
                case "DeleteEntityByUserID":
                    returnValue = DeleteEntityByUserID(httpContext.Request);
                    break;
                case "UpdateEntity":
                    returnValue = UpdateEntity(httpContext.Request);
                    break;
                case "UpdateEntityByUserID":
                    returnValue = UpdateEntityByUserID(httpContext.Request);
                    break;
                case "CopyDataset":
                    returnValue = CopyDataset(httpContext.Request);
                    break;
                case "CopyDatasetByUserID":
                    returnValue = CopyDatasetByUserID(httpContext.Request);
                    break;
                case "CreateDataset":
                    returnValue = CreateDataset(httpContext.Request);
                    break;
                case "CreateDatasetByUserID":
                    returnValue = CreateDatasetByUserID(httpContext.Request);
                    break;
                case "DeleteDataset":
                    returnValue = DeleteDataset(httpContext.Request);
                    break;
                case "DeleteDatasetByUserID":
                    returnValue = DeleteDatasetByUserID(httpContext.Request);
                    break;
                case "CopyField":
                    returnValue = CopyField(httpContext.Request);
                    break;
                case "CopyFieldByUserID":
                    returnValue = CopyFieldByUserID(httpContext.Request);
                    break;
                case "CreateField":
                    returnValue = CreateField(httpContext.Request);
                    break;
                case "CreateFieldByUserID":
                    returnValue = CreateFieldByUserID(httpContext.Request);
                    break;
                case "DeleteField":
                    returnValue = DeleteField(httpContext.Request);
                    break;
                case "DeleteFieldByUserID":
                    returnValue = DeleteFieldByUserID(httpContext.Request);
                    break;
                case "SetField":
                    returnValue = SetField(httpContext.Request);
                    break;
                case "SetFieldByUserID":
                    returnValue = SetFieldByUserID(httpContext.Request);
                    break;
                case "UpdateFieldValues":
                    returnValue = UpdateFieldValues(httpContext.Request);
                    break;
                case "UpdateFieldValuesByUserID":
                    returnValue = UpdateFieldValuesByUserID(httpContext.Request);
                    break;

                // Lock and unlock use a different identity parameter: LockLayer reads "clientID"
                // and UnlockLayer reads "userID".
                case "LockLayer":
                    returnValue = LockLayer(httpContext.Request);
                    break;
                case "UnlockLayer":
                    returnValue = UnlockLayer(httpContext.Request);
                    break;
                case "GetExternalTableFieldInfos":
                    returnValue = GetExternalTableFieldInfos(httpContext.Request);
                    break;
                case "GetExternalTableNames":
                    returnValue = GetExternalTableNames(httpContext.Request);
                    break;
                case "AddExternalTable":
                    returnValue = AddExternalTable(httpContext.Request);
                    break;
                case "RemoveExternalTable":
                    returnValue = RemoveExternalTable(httpContext.Request);
                    break;
                case "RegisterExternalTable":
                    returnValue = RegisterExternalTable(httpContext.Request);
                    break;
                case "UnRegisterExternalTable":
                    returnValue = UnRegisterExternalTable(httpContext.Request);
                    break;
                // Unknown or missing method names end the request without writing anything, so the
                // client gets an empty body and no error object.
                default:
                    return;
            }
            // Only one write happens per request. Every reader already returns a finished string
            // (serialized, or empty for empty input).
            httpContext.Write(returnValue);
            
            
        }

        /// <summary>
        /// Reads the map name, layer name and a serialized Entity array, then forwards them to the
        /// public AddEntity, which uses no user ID.
        /// </summary>
        private string AddEntity(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            // String parameters may arrive JSON-encoded with their quotes. Trim('"') removes every
            // leading and trailing double quote, so "\"Roads\"" becomes Roads. A missing value
            // becomes string.Empty, not null.
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"'); ;
            // The entities parameter is deserialized into client-side Entity objects. The public
            // method converts these to server entities one by one.
            Entity[] entities = (Entity[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["entities"], typeof(Entity[]));

            // A missing, unparseable or empty array returns an empty string without contacting the
            // map. This also keeps the public method from reading Length on null.
            if (entities == null || entities.Length <= 0)
            {
                return string.Empty;
            }

            // The map name is passed as received. Unlike the other strings, it is not trimmed of
            // quotes.
            EditResult result = AddEntity(mapName, layerName, entities);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Same as AddEntity, but also reads "userID" and passes it on, so the server side records
        /// or checks the edit against that user.
        /// </summary>
        private string AddEntityByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"');
            Entity[] entities = (Entity[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["entities"], typeof(Entity[]));

            if (entities == null || entities.Length <= 0)
            {
                return string.Empty;
            }
            // The user ID is read only after the empty-array check, so an empty edit never touches
            // it.
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            EditResult result = AddEntityByUserID(mapName, layerName, entities, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads a serialized array of integer IDs of the features to remove and forwards it to
        /// DeleteEntity with no user ID.
        /// </summary>
        private string DeleteEntity(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"');
            // The IDs arrive as a serialized int array such as [3,7,12], and they are passed on
            // unchanged.
            int[] ids = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["ids"], typeof(int[]));

            // With no IDs the request ends here and the response body is empty.
            if (ids == null || ids.Length <= 0)
            {
                return string.Empty;
            }

            EditResult result = DeleteEntity(mapName, layerName, ids);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// The delete path with a user ID. It reads and cleans "userID" the same way as the other
        /// string parameters.
        /// </summary>
        private string DeleteEntityByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"');
            int[] ids = (int[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["ids"], typeof(int[]));

            if (ids == null || ids.Length <= 0)
            {
                return string.Empty;
            }
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            EditResult result = DeleteEntityByUserID(mapName, layerName, ids, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads replacement entities and forwards them to UpdateEntity. It has the same
        /// empty-array early return as AddEntity.
        /// </summary>
        private string UpdateEntity(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"'); ;
            Entity[] entities = (Entity[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["entities"], typeof(Entity[]));

            if (entities == null || entities.Length <= 0)
            {
                return string.Empty;
            }

            EditResult result = UpdateEntity(mapName, layerName, entities);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// The update path with a user ID. The parameter order and quote trimming match
        /// AddEntityByUserID.
        /// </summary>
        private string UpdateEntityByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"'); ;
            Entity[] entities = (Entity[])Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["entities"], typeof(Entity[]));

            if (entities == null || entities.Length <= 0)
            {
                return string.Empty;
            }
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            EditResult result = UpdateEntityByUserID(mapName, layerName, entities, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);

            return returnValue;
        }

        /// <summary>
        /// Deserializes the copy settings and the optional result-dataset settings, then picks the
        /// public overload by whether the second one is present.
        /// </summary>
        private string CopyDataset(IHttpRequest request)
        {
            string mapName = request["map"];
            // The main copy settings are not checked for null here. Whatever the deserializer
            // returns goes straight to the conversion.
            CopyDatasetParam param = (CopyDatasetParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["copyDatasetParam"], typeof(CopyDatasetParam));
            // This parameter is optional. When it is missing or does not deserialize, it is null
            // and the simpler overload is used.
            ResultDatasetCopyParam rparam = (ResultDatasetCopyParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["resultDatasetCopyParam"], typeof(ResultDatasetCopyParam));

            // This starting object is always replaced by one of the two calls below. It only gives
            // the variable a definite value.
            DatasetOperateResult result = new DatasetOperateResult();
            // The optional settings decide the overload. For example, a request with only
            // copyDatasetParam goes to CopyDataset(map, param).
            if (rparam != null)
            {
                result = CopyDataset(mapName, param, rparam);
            }
            else
            {
                result = CopyDataset(mapName, param);
            }
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// The user-ID version of CopyDataset. It chooses between the two user-ID overloads by the
        /// same null test on the result settings.
        /// </summary>
        private string CopyDatasetByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            CopyDatasetParam param = (CopyDatasetParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["copyDatasetParam"], typeof(CopyDatasetParam));
            ResultDatasetCopyParam rparam = (ResultDatasetCopyParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["resultDatasetCopyParam"], typeof(ResultDatasetCopyParam));
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"'); 
            // This is replaced on both branches. The user ID is already trimmed before either
            // call.
            DatasetOperateResult result = new DatasetOperateResult();
            if (rparam != null)
            {
                result = CopyDatasetByUserID(mapName, param, rparam, userID);
            }
            else
            {
                result = CopyDatasetByUserID(mapName, param, userID);
            }
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// Deserializes the dataset creation settings and forwards them to CreateDataset with no
        /// user ID.
        /// </summary>
        private string CreateDataset(IHttpRequest request)
        {
            string mapName = request["map"];
            // There is no null check here. An unparseable createDatasetParam reaches
            // CreateDatasetParam.ConvertTo as whatever the deserializer gives.
            CreateDatasetParam param = (CreateDatasetParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["createDatasetParam"], typeof(CreateDatasetParam));

            DatasetOperateResult result = CreateDataset(mapName, param);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);

            return returnValue;

        }

        /// <summary>
        /// Creates a dataset on behalf of the user named in "userID". Otherwise it is the same as
        /// CreateDataset.
        /// </summary>
        private string CreateDatasetByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            CreateDatasetParam param = (CreateDatasetParam)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["createDatasetParam"], typeof(CreateDatasetParam));
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"'); 

            DatasetOperateResult result = CreateDatasetByUserID(mapName, param, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// Reads the dataset name to delete and forwards it. A missing name becomes string.Empty
        /// rather than null.
        /// </summary>
        private string DeleteDataset(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            // Quotes are trimmed from the dataset name just as from layer names, so the name can
            // be sent either raw or JSON-encoded.
            dataset =string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            DatasetOperateResult result = DeleteDataset(mapName, dataset);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// The user-ID version of DeleteDataset. Both the dataset name and the user ID are cleaned
        /// of quotes and nulls.
        /// </summary>
        private string DeleteDatasetByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');
            DatasetOperateResult result = DeleteDatasetByUserID(mapName, dataset, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// Reads the dataset plus source and target field names, each cleaned the same way, and
        /// forwards them to CopyField.
        /// </summary>
        private string CopyField(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string sourceFieldName = request["sourceFieldName"];
            sourceFieldName = string.IsNullOrEmpty(sourceFieldName) ? string.Empty : sourceFieldName.Trim('"');
            string targetFieldName = request["targetFieldName"];
            targetFieldName = string.IsNullOrEmpty(targetFieldName) ? string.Empty : targetFieldName.Trim('"');

            FieldOperateResult result = CopyField(mapName, dataset, sourceFieldName, targetFieldName);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// CopyField with a user ID. The five values keep the same order as the public method's
        /// parameters.
        /// </summary>
        private string CopyFieldByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string sourceFieldName = request["sourceFieldName"];
            sourceFieldName = string.IsNullOrEmpty(sourceFieldName) ? string.Empty : sourceFieldName.Trim('"');
            string targetFieldName = request["targetFieldName"];
            targetFieldName = string.IsNullOrEmpty(targetFieldName) ? string.Empty : targetFieldName.Trim('"');
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            FieldOperateResult result = CopyFieldByUserID(mapName, dataset, sourceFieldName, targetFieldName, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;

        }

        /// <summary>
        /// Reads a serialized Field description and an overwrite flag, then forwards them to
        /// CreateField.
        /// </summary>
        private string CreateField(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            Field field = (Field)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["field"], typeof(Field));
            // This starting value is only for readability. bool.TryParse always sets its out
            // value, to false on failure.
            bool overwriteIfExists = false;
            // Only "true" or "false" (in any case, with surrounding whitespace allowed) are
            // parsed. A missing flag, or one still wrapped in quotes such as "\"true\"", fails to
            // parse and gives false.
            bool.TryParse(request["overwriteIfExists"], out overwriteIfExists);

            FieldOperateResult result = CreateField(mapName, dataset, field, overwriteIfExists);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// CreateField with a user ID. The overwrite flag is parsed the same way and is false
        /// unless it reads as true.
        /// </summary>
        private string CreateFieldByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            Field field = (Field)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["field"], typeof(Field));
            bool overwriteIfExists = false;
            bool.TryParse(request["overwriteIfExists"], out overwriteIfExists);
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            FieldOperateResult result = CreateFieldByUserID(mapName, dataset, field, overwriteIfExists, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads an external table name and a datasource name and returns the table's field list.
        /// The map name is not trimmed.
        /// </summary>
        private string GetExternalTableFieldInfos(IHttpRequest request)
        {
            string map = request["map"];
            string strTableName = request["strTableName"];
            // Unlike the edit readers, these external-table readers trim only non-empty values, so
            // a missing parameter stays null instead of becoming string.Empty.
            if (!string.IsNullOrEmpty(strTableName))
            {
                strTableName = strTableName.Trim('"');
            }
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }

            // The result is serialized even when the table or datasource was not found. The client
            // always gets whatever GetFieldsResult the server sends back.
            GetFieldsResult returnValue = GetExternalTableFieldInfos(map, strTableName, datasourceName);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Asks the server for the fields of an external table and converts the answer to the
        /// client-side GetFieldsResult. Nothing cached is cleared, because no data changes.
        /// </summary>
        public GetFieldsResult GetExternalTableFieldInfos(string map, string strTableName, string datasourceName)
        {
            // Each public method opens its own TcpMap for the named map. No connection is kept
            // between calls.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GetFieldsResult returnValue = tcpMap.GetExternalTableFieldInfos(strTableName, datasourceName);

            // Server-side result types live in Utility and the serialized ones in JavaScript.
            // Every public method ends with this ConvertFrom step.
            JavaScript.GetFieldsResult jsReturnValue = SuperMap.IS.JavaScript.GetFieldsResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads a datasource name and returns the external table names in it. A missing name is
        /// passed on as null.
        /// </summary>
        private string GetExternalTableNames(IHttpRequest request)
        {
            string map = request["map"];
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }

            GetExternalTableNamesResult returnValue = GetExternalTableNames(map, datasourceName);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Lists the external tables of one datasource through TcpMap and converts the list to its
        /// client-side result type.
        /// </summary>
        public GetExternalTableNamesResult GetExternalTableNames(string map, string datasourceName)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.GetExternalTableNamesResult returnValue = tcpMap.GetExternalTableNames(datasourceName);

            JavaScript.GetExternalTableNamesResult jsReturnValue = SuperMap.IS.JavaScript.GetExternalTableNamesResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads the source table name, the target name strDTName, the datasource and the user ID,
        /// and forwards them to AddExternalTable.
        /// </summary>
        private string AddExternalTable(IHttpRequest request)
        {
            string map = request["map"];
            string strTableName = request["strTableName"];
            // Each optional string is trimmed only when present, so null values reach TcpMap as
            // null.
            if (!string.IsNullOrEmpty(strTableName))
            {
                strTableName = strTableName.Trim('"');
            }
            string strDTName = request["strDTName"];
            if (!string.IsNullOrEmpty(strDTName))
            {
                strDTName = strDTName.Trim('"');
            }
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }           
            
            ExternalTableOperatorResult returnValue = AddExternalTable(map, strTableName, strDTName, datasourceName, userID);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Adds an external table through TcpMap, passing the user ID as received. This method, not
        /// its caller, converts the result to the client-side type.
        /// </summary>
        public ExternalTableOperatorResult AddExternalTable(string map, string strTableName, string strDTName, string datasourceName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.ExternalTableOperatorResult returnValue = tcpMap.AddExternalTable(strTableName, strDTName, datasourceName, userID);

            JavaScript.ExternalTableOperatorResult jsReturnValue = SuperMap.IS.JavaScript.ExternalTableOperatorResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads the strDTName entry to remove, the datasource and the user ID, and forwards them
        /// to RemoveExternalTable.
        /// </summary>
        private string RemoveExternalTable(IHttpRequest request)
        {
            string map = request["map"];
            string strDTName = request["strDTName"];
            if (!string.IsNullOrEmpty(strDTName))
            {
                strDTName = strDTName.Trim('"');
            }
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }          
            
            ExternalTableOperatorResult returnValue = RemoveExternalTable(map, strDTName, datasourceName, userID);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Removes an external table entry through TcpMap. No map image cache is cleared
        /// afterwards.
        /// </summary>
        public ExternalTableOperatorResult RemoveExternalTable(string map, string strDTName, string datasourceName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.ExternalTableOperatorResult returnValue = tcpMap.RemoveExternalTable(strDTName, datasourceName, userID);

            JavaScript.ExternalTableOperatorResult jsReturnValue = SuperMap.IS.JavaScript.ExternalTableOperatorResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads the entry to register, the datasource, the bCreateSmID flag and the user ID, and
        /// forwards them to RegisterExternalTable.
        /// </summary>
        private string RegisterExternalTable(IHttpRequest request)
        {
            string map = request["map"];
            string strDTName = request["strDTName"];
            if (!string.IsNullOrEmpty(strDTName))
            {
                strDTName = strDTName.Trim('"');
            }
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }
            // bool.TryParse sets bCreateSmID to false when the value is missing or not a plain
            // "true" or "false", so the flag never stays unassigned.
            bool bCreateSmID;
            bool.TryParse(request["bCreateSmID"], out bCreateSmID);
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }            
            
            ExternalTableOperatorResult returnValue = RegisterExternalTable(map, strDTName, datasourceName, bCreateSmID, userID);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Registers an external table through TcpMap and passes bCreateSmID through unchanged. The
        /// result is converted to its client-side type.
        /// </summary>
        public ExternalTableOperatorResult RegisterExternalTable(string map, string strDTName, string datasourceName, bool bCreateSmID, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.ExternalTableOperatorResult returnValue = tcpMap.RegisterExternalTable(strDTName, datasourceName, bCreateSmID, userID);

            JavaScript.ExternalTableOperatorResult jsReturnValue = SuperMap.IS.JavaScript.ExternalTableOperatorResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads the same three strings as RemoveExternalTable and forwards them to
        /// UnRegisterExternalTable.
        /// </summary>
        private string UnRegisterExternalTable(IHttpRequest request)
        {
            string map = request["map"];
            string strDTName = request["strDTName"];
            if (!string.IsNullOrEmpty(strDTName))
            {
                strDTName = strDTName.Trim('"');
            }
            string datasourceName = request["datasourceName"];
            if (!string.IsNullOrEmpty(datasourceName))
            {
                datasourceName = datasourceName.Trim('"');
            }            
            string userID = request["userID"];
            if (!string.IsNullOrEmpty(userID))
            {
                userID = userID.Trim('"');
            }            
            
            ExternalTableOperatorResult returnValue = UnRegisterExternalTable(map, strDTName, datasourceName, userID);
            string jsonReturnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
            return jsonReturnValue;
        }

        /// <summary>
        /// Unregisters an external table through TcpMap and converts the result. It touches no
        /// cached data.
        /// </summary>
        public ExternalTableOperatorResult UnRegisterExternalTable(string map, string strDTName, string datasourceName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            Utility.ExternalTableOperatorResult returnValue = tcpMap.UnRegisterExternalTable(strDTName, datasourceName, userID);

            JavaScript.ExternalTableOperatorResult jsReturnValue = SuperMap.IS.JavaScript.ExternalTableOperatorResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Reads the dataset and the field name to delete, both cleaned of quotes and nulls, and
        /// forwards them to DeleteField.
        /// </summary>
        private string DeleteField(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');

            FieldOperateResult result = DeleteField(mapName, dataset, fieldName);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// DeleteField with a user ID. The parameter handling is the same as in the other user-ID
        /// field readers.
        /// </summary>
        private string DeleteFieldByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            FieldOperateResult result = DeleteFieldByUserID(mapName, dataset, fieldName, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads the dataset, the name of the field to change and a serialized Field with the new
        /// definition, and forwards them to SetField.
        /// </summary>
        private string SetField(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');

            // The new definition is not checked for null. A field that does not deserialize is
            // passed to Field.ConvertTo as it is.
            Field field = (Field)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["field"], typeof(Field));
            FieldOperateResult result = SetField(mapName, dataset, fieldName, field);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// SetField with a user ID. The deserialized definition is passed unchanged next to the
        /// trimmed names.
        /// </summary>
        private string SetFieldByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');
            Field field = (Field)Internal.AjaxPro.JavaScriptDeserializer.Deserialize(request["field"], typeof(Field));
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');

            FieldOperateResult result = SetFieldByUserID(mapName, dataset, fieldName, field, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads the dataset, the field, an expression and a filter, and forwards them to
        /// UpdateFieldValues.
        /// </summary>
        private string UpdateFieldValues(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');
            string expression = request["expression"];
            // The expression is only stripped of outer double quotes. Inner quotes stay, so an
            // expression such as "\"A*2\"" arrives as A*2.
            expression = string.IsNullOrEmpty(expression) ? string.Empty : expression.Trim('"');
            string filter = request["filter"];
            // A missing filter becomes string.Empty. What an empty filter means is left to
            // TcpMap.UpdateFieldValues.
            filter = string.IsNullOrEmpty(filter) ? string.Empty : filter.Trim('"');

            FieldOperateResult result = UpdateFieldValues(mapName, dataset, fieldName, expression, filter);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// UpdateFieldValues with a user ID. All five strings are cleaned the same way before the
        /// call.
        /// </summary>
        private string UpdateFieldValuesByUserID(IHttpRequest request)
        {
            string mapName = request["map"];
            string dataset = request["dataset"];
            dataset = string.IsNullOrEmpty(dataset) ? string.Empty : dataset.Trim('"');
            string fieldName = request["fieldName"];
            fieldName = string.IsNullOrEmpty(fieldName) ? string.Empty : fieldName.Trim('"');
            string expression = request["expression"];
            expression = string.IsNullOrEmpty(expression) ? string.Empty : expression.Trim('"');
            string filter = request["filter"];
            filter = string.IsNullOrEmpty(filter) ? string.Empty : filter.Trim('"');
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"'); 

            FieldOperateResult result = UpdateFieldValuesByUserID(mapName, dataset, fieldName, expression, filter, userID);
            string returnValue = Internal.AjaxPro.JavaScriptSerializer.Serialize(result);
            return returnValue;
        }

        /// <summary>
        /// Reads the map, the layer and a client ID, and returns the lock answer directly.
        /// </summary>
        private string LockLayer(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            string returnValue ;
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"');
            // The lock uses "clientID" while UnlockLayer reads "userID". Clients must send the
            // parameter that matches each method.
            string clientID = request["clientID"];
            clientID = string.IsNullOrEmpty(clientID) ? string.Empty : clientID.Trim('"');
            // This string goes back to the client as TcpMap returns it, without serialization,
            // unlike every other reader here.
            returnValue = LockLayer(mapName, layerName, clientID);

            return returnValue;
        }

        /// <summary>
        /// Reads the map, the layer and a user ID, and returns the unlock outcome as a serialized
        /// boolean.
        /// </summary>
        private string UnlockLayer(IHttpRequest request)
        {
            string mapName = request["map"];
            string layerName = request["layerName"];
            bool returnValue ;
            layerName = string.IsNullOrEmpty(layerName) ? string.Empty : layerName.Trim('"');
            // A missing user ID becomes string.Empty before it reaches TcpMap.UnlockLayer.
            string userID = request["userID"];
            userID = string.IsNullOrEmpty(userID) ? string.Empty : userID.Trim('"');
            returnValue = UnlockLayer(mapName, layerName, userID);
            // The bool is serialized, so the client gets a JSON true or false rather than the raw
            // string form.
            return Internal.AjaxPro.JavaScriptSerializer.Serialize(returnValue);
        }

        /// <summary>
        /// Converts the client entities, adds them to the layer with an empty user ID, widens the
        /// changed bounds and clears cached data for them. If the edit reaches past the map's
        /// default extent, it also clears the cached extent entries.
        /// </summary>
        public EditResult AddEntity(string map, string layerName, Entity[] entities)
        {
            // entities is never null or empty here when called from the reader. A direct caller
            // must keep that rule, since Length is read at once.
            int length = entities.Length;
            SuperMap.IS.Utility.Entity[] ents = new SuperMap.IS.Utility.Entity[length];
            for (int i = 0; i < length; i++)
            {
                ents[i] = Entity.ConvertTo(entities[i]);
            }
            // The TcpMap is made per call, and the same map name is also passed to the calls
            // below.
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            // The default map parameters are read before the edit, so MapBounds holds the extent
            // as it was. The test below can then tell whether the new features lie outside it.
            MapParam mapParam = tcpMap.GetDefaultMapImage(map, -1, -1).ReturnMapParam;

            // The plain version always passes string.Empty as the user ID. That empty ID is the
            // only difference from AddEntityByUserID.
            SuperMap.IS.Utility.EditResult rsult = tcpMap.AddEntity(map, layerName, ents,string.Empty);
            
            // A failed call or a result with no bounds skips all cache clearing, and the result is
            // still converted and returned.
            if (rsult != null && rsult.Bounds != null)
            {
                // The bounds are passed by ref, so the widening changes the result itself. The
                // client therefore receives the widened bounds too.
                ExpandResultBounds(ref rsult.Bounds);
                // The map image cache is cleared with the widened rectangle. A very thin edit
                // area, under 0.01 units across, gets extra margin this way.
                MapCacheManager.Instance.RemoveCachedMapImage(rsult.Bounds);

                // Only edits that reach past the default extent clear the reference-bounds and
                // default-parameter entries. Edits inside it keep those entries.
                if (!mapParam.MapBounds.Contains(rsult.Bounds))
                {
                    RemoveCachedReferBounds(mapParam);
                    RemoveCacheDefaultMapParam(mapParam);
                }

            }

            // The server result is converted back to the client-side EditResult, including the
            // bounds changed above.
            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(rsult);
            return jsReturnValue;
        }

        /// <summary>
        /// The same as AddEntity except that userID goes to TcpMap.AddEntity. The order of the
        /// pre-edit extent read, the edit and the cache clearing is the same.
        /// </summary>
        public EditResult AddEntityByUserID(string map, string layerName, Entity[] entities, string userID)
        {
            int length = entities.Length;
            SuperMap.IS.Utility.Entity[] ents = new SuperMap.IS.Utility.Entity[length];
            for (int i = 0; i < length; i++)
            {
                ents[i] = Entity.ConvertTo(entities[i]);
            }
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            MapParam mapParam = tcpMap.GetDefaultMapImage(map, -1, -1).ReturnMapParam;
            
            // The pre-edit mapParam is taken on the line above. Moving this call before it would
            // compare against an extent that already includes the new features.
            SuperMap.IS.Utility.EditResult rsult = tcpMap.AddEntity(map, layerName, ents, userID);
            if (rsult != null && rsult.Bounds != null)
            {
                ExpandResultBounds(ref rsult.Bounds);
                MapCacheManager.Instance.RemoveCachedMapImage(rsult.Bounds);

                if (!mapParam.MapBounds.Contains(rsult.Bounds))
                {
                    RemoveCachedReferBounds(mapParam);
                    RemoveCacheDefaultMapParam(mapParam);
                }

            }
            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(rsult);
            return jsReturnValue;
        }

        /// <summary>
        /// Deletes features by ID and clears cached images for the widened bounds. It does not read
        /// the default extent or clear the extent caches.
        /// </summary>
        public EditResult DeleteEntity(string map, string layerName, int[] ids)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            // The map name is passed along with the layer, and the user ID is empty for the plain
            // delete.
            SuperMap.IS.Utility.EditResult returnValue = tcpMap.DeleteEntity(map,layerName, ids,string.Empty);

            // Only image cache entries are cleared here. ReferBounds and default map parameter
            // entries stay, because only the add and update paths compare against the map extent.
            if (returnValue != null && returnValue.Bounds != null)
            {
                ExpandResultBounds(ref returnValue.Bounds);
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Deletes features as the given user. The bounds handling is the same as in DeleteEntity.
        /// </summary>
        public EditResult DeleteEntityByUserID(string map, string layerName, int[] ids, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.EditResult returnValue = tcpMap.DeleteEntity(map,layerName, ids, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                ExpandResultBounds(ref returnValue.Bounds);
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Converts and writes updated entities with an empty user ID. Like AddEntity, it reads the
        /// default extent first so it can tell whether the changed area moved outside it.
        /// </summary>
        public EditResult UpdateEntity(string map, string layerName, Entity[] entities)
        {
            int length = entities.Length;
            SuperMap.IS.Utility.Entity[] ents = new SuperMap.IS.Utility.Entity[length];
            for (int i = 0; i < length; i++)
            {
                ents[i] = Entity.ConvertTo(entities[i]);
            }
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            MapParam mapParam = tcpMap.GetDefaultMapImage(map, -1, -1).ReturnMapParam;

            // The result's Bounds is what the widening and the cache calls below work on. A null
            // result leaves every cache entry in place.
            SuperMap.IS.Utility.EditResult rsult = tcpMap.UpdateEntity(map, layerName, ents, string.Empty);

            if (rsult != null && rsult.Bounds != null)
            {
                ExpandResultBounds(ref rsult.Bounds);
                MapCacheManager.Instance.RemoveCachedMapImage(rsult.Bounds);

                if (!mapParam.MapBounds.Contains(rsult.Bounds))
                {
                    RemoveCachedReferBounds(mapParam);
                    RemoveCacheDefaultMapParam(mapParam);
                }
            }
            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(rsult);
            return jsReturnValue;
        }

        /// <summary>
        /// Updates entities as the given user. Apart from the user ID it follows UpdateEntity step
        /// for step.
        /// </summary>
        public EditResult UpdateEntityByUserID(string map, string layerName, Entity[] entities, string userID)
        {
            int length = entities.Length;
            SuperMap.IS.Utility.Entity[] ents = new SuperMap.IS.Utility.Entity[length];
            for (int i = 0; i < length; i++)
            {
                ents[i] = Entity.ConvertTo(entities[i]);
            }
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            MapParam mapParam = tcpMap.GetDefaultMapImage(map, -1, -1).ReturnMapParam;

            SuperMap.IS.Utility.EditResult rsult = tcpMap.UpdateEntity(map, layerName, ents, userID);

            if (rsult != null && rsult.Bounds != null)
            {
                ExpandResultBounds(ref rsult.Bounds);
                MapCacheManager.Instance.RemoveCachedMapImage(rsult.Bounds);

                if (!mapParam.MapBounds.Contains(rsult.Bounds))
                {
                    RemoveCachedReferBounds(mapParam);
                    RemoveCacheDefaultMapParam(mapParam);
                }

            }
            JavaScript.EditResult jsReturnValue = SuperMap.IS.JavaScript.EditResult.ConvertFrom(rsult);
            return jsReturnValue;
        }

        /// <summary>
        /// Copies a dataset with the basic settings and an empty user ID. Any returned bounds clear
        /// the image cache without widening.
        /// </summary>
        public DatasetOperateResult CopyDataset(string map, CopyDatasetParam copyDatasetParam)
        {
            SuperMap.IS.Utility.CopyDatasetParam param = CopyDatasetParam.ConvertTo(copyDatasetParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CopyDataset(param, string.Empty);

            // Dataset operations use the returned bounds as they are. ExpandResultBounds is
            // applied only to entity edits.
            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Copies a dataset using extra settings for the result dataset. Both parameter objects are
        /// converted to their server types before the call.
        /// </summary>
        public DatasetOperateResult CopyDataset(string map, CopyDatasetParam copyDatasetParam, JavaScript.ResultDatasetCopyParam resultDatasetCopyParam)
        {
            SuperMap.IS.Utility.CopyDatasetParam param = CopyDatasetParam.ConvertTo(copyDatasetParam);
            // The outer parentheses do nothing here. This is a plain conversion of the client-side
            // result-copy settings.
            SuperMap.IS.Utility.ResultDatasetCopyParam rparam = (SuperMap.IS.JavaScript.ResultDatasetCopyParam.ConvertTo(resultDatasetCopyParam));

            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CopyDataset(param, rparam, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Copies a dataset as the given user without result-dataset settings. The reader chooses
        /// this overload when that parameter is absent.
        /// </summary>
        public DatasetOperateResult CopyDatasetByUserID(string mapName, CopyDatasetParam copyDatasetParam, string userID)
        {
            SuperMap.IS.Utility.CopyDatasetParam param = CopyDatasetParam.ConvertTo(copyDatasetParam);
            TcpMap tcpMap = Helper.CreateTcpMap(mapName);
            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CopyDataset(param, userID);
            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);

            return jsReturnValue;
        }

        /// <summary>
        /// Copies a dataset as the given user with result-dataset settings. It passes both
        /// converted settings and the user ID to TcpMap.CopyDataset.
        /// </summary>
        public DatasetOperateResult CopyDatasetByUserID(string mapName, CopyDatasetParam copyDatasetParam, ResultDatasetCopyParam resultDatasetCopyParam, string userID)
        {
            SuperMap.IS.Utility.CopyDatasetParam param = CopyDatasetParam.ConvertTo(copyDatasetParam);
            SuperMap.IS.Utility.ResultDatasetCopyParam rparam = (SuperMap.IS.JavaScript.ResultDatasetCopyParam.ConvertTo(resultDatasetCopyParam));

            TcpMap tcpMap = Helper.CreateTcpMap(mapName);
            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CopyDataset(param, rparam, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }
            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);

            return jsReturnValue;
        }

        /// <summary>
        /// Creates a dataset from the converted settings with an empty user ID, and clears cached
        /// images for any bounds returned.
        /// </summary>
        public DatasetOperateResult CreateDataset(string map, CreateDatasetParam createDatasetParam)
        {

            SuperMap.IS.Utility.CreateDatasetParam param = CreateDatasetParam.ConvertTo(createDatasetParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CreateDataset(param, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }
            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Creates a dataset as the given user. The cache is handled the same way as in
        /// CreateDataset.
        /// </summary>
        public DatasetOperateResult CreateDatasetByUserID(string map, CreateDatasetParam createDatasetParam, string userID)
        {
            SuperMap.IS.Utility.CreateDatasetParam param = CreateDatasetParam.ConvertTo(createDatasetParam);
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.CreateDataset(param, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }
            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Deletes a dataset by name with an empty user ID. If the result carries bounds, images
        /// for that area are cleared.
        /// </summary>
        public DatasetOperateResult DeleteDataset(string map, string dataset)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.DeleteDataset(dataset, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.DatasetOperateResult jsReturnValue = SuperMap.IS.JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Deletes a dataset as the given user, then clears images for the returned bounds.
        /// </summary>
        public DatasetOperateResult DeleteDatasetByUserID(string map, string dataset, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.DatasetOperateResult returnValue = tcpMap.DeleteDataset(dataset, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.DatasetOperateResult jsReturnValue = JavaScript.DatasetOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Copies one field's values to another field in the dataset. Field results may also carry
        /// bounds, and those clear cached images.
        /// </summary>
        public FieldOperateResult CopyField(string map, string dataset, string sourceFieldName, string targetFieldName)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.CopyField(dataset, sourceFieldName, targetFieldName, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Copies a field as the given user, with the same cache handling.
        /// </summary>
        public FieldOperateResult CopyFieldByUserID(string map, string dataset, string sourceFieldName, string targetFieldName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.CopyField(dataset, sourceFieldName, targetFieldName, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Converts the field definition and creates it, passing the overwrite flag unchanged. Any
        /// returned bounds clear cached images.
        /// </summary>
        public FieldOperateResult CreateField(string map, string dataset, Field field, bool overwriteIfExists)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            // The client-side Field is converted before TcpMap is called, so the server call
            // always gets the Utility type.
            SuperMap.IS.Utility.Field tempField = Field.ConvertTo(field);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.CreateField(dataset, tempField, overwriteIfExists, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Creates a field as the given user. Otherwise it matches CreateField.
        /// </summary>
        public FieldOperateResult CreateFieldByUserID(string map, string dataset, Field field, bool overwriteIfExists, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            SuperMap.IS.Utility.Field tempField = Field.ConvertTo(field);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.CreateField(dataset, tempField, overwriteIfExists, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Removes a field from the dataset with an empty user ID, then clears images for any
        /// bounds returned.
        /// </summary>
        public FieldOperateResult DeleteField(string map, string dataset, string fieldName)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.DeleteField(dataset, fieldName, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Removes a field as the given user, with the same image cache handling.
        /// </summary>
        public FieldOperateResult DeleteFieldByUserID(string map, string dataset, string fieldName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.DeleteField(dataset, fieldName, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Replaces the definition of the named field with the converted Field. Any returned bounds
        /// clear cached images.
        /// </summary>
        public FieldOperateResult SetField(string mapName, string dataset, string fieldName, Field field)
        {
            SuperMap.IS.Utility.Field tempField = Field.ConvertTo(field);
            TcpMap tcpMap = Helper.CreateTcpMap(mapName);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.SetField(dataset, fieldName, tempField, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Changes a field definition as the given user. The conversion and cache handling match
        /// SetField.
        /// </summary>
        public FieldOperateResult SetFieldByUserID(string mapName, string dataset, string fieldName, Field field, string userID)
        {
            SuperMap.IS.Utility.Field tempField = Field.ConvertTo(field);
            TcpMap tcpMap = Helper.CreateTcpMap(mapName);

            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.SetField(dataset, fieldName, tempField, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Sets the field's values from the expression on the records the filter picks, with an
        /// empty user ID. The map image cache is then cleared for the returned bounds.
        /// </summary>
        public FieldOperateResult UpdateFieldValues(string map, string dataset, string fieldName, string expression, string filter)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            // The expression and the filter go to the server as text. Nothing here checks or reads
            // them.
            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.UpdateFieldValues(dataset, fieldName, expression, filter, string.Empty);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Updates field values as the given user, with the same cache clearing.
        /// </summary>
        public FieldOperateResult UpdateFieldValuesByUserID(string map, string dataset, string fieldName, string expression, string filter, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            SuperMap.IS.Utility.FieldOperateResult returnValue = tcpMap.UpdateFieldValues(dataset, fieldName, expression, filter, userID);

            if (returnValue != null && returnValue.Bounds != null)
            {
                MapCacheManager.Instance.RemoveCachedMapImage(returnValue.Bounds);
            }

            JavaScript.FieldOperateResult jsReturnValue = SuperMap.IS.JavaScript.FieldOperateResult.ConvertFrom(returnValue);
            return jsReturnValue;
        }

        /// <summary>
        /// Asks TcpMap to lock the layer for the given client and returns the server's string
        /// unchanged. It touches no caches.
        /// </summary>
        public string LockLayer(string map, string layerName, string clientID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            // Both the TcpMap and this call get the map name. The lock answer is passed straight
            // back to the reader.
            string returnValue = tcpMap.LockLayer(map, layerName, clientID);
            return returnValue;
        }

        /// <summary>
        /// Asks TcpMap to release the lock held for the user and returns whether it did. The reader
        /// serializes this boolean.
        /// </summary>
        public bool UnlockLayer(string map, string layerName, string userID)
        {
            TcpMap tcpMap = Helper.CreateTcpMap(map);
            bool returnValue = tcpMap.UnlockLayer(map, layerName, userID);
            return returnValue;
        }

        /// <summary>
        /// Widens a rectangle on each axis whose size is above 0 but below 0.01, by multiplying
        /// that size by 10 until it reaches at least 0.01. The result is added on both sides. An
        /// axis of zero, negative or at least 0.01 size gets no margin, and the rectangle is
        /// changed in place.
        /// </summary>
        static void ExpandResultBounds(ref MapRect bounds)
        {
            // Width and height are copied once, and the rectangle is moved only after both margins
            // are known, so changing one axis cannot affect the other's size.
            double width = bounds.Width;
            double height = bounds.Height;

            // Example: a width of 0.0003 becomes 0.003 and then 0.03, then the loop stops. The
            // left edge moves by 0.03 one way and the right edge by 0.03 the other. Any width in
            // range ends with a margin between 0.01 and just under 0.1.
            if (width < 0.01 && width > 0)
            {
                // The loop always ends, because the test above ensures the value is positive, and
                // each step multiplies it by ten.
                while (width < 0.01)
                {
                    width *= 10;
                }
            }
            else
            {
                // A width of exactly 0, as for a single point, or a width of 0.01 or more, gets a
                // zero margin. The X edges then stay where they are.
                width = 0;
            }

            // Height follows the same rule as width. For example, 0.005 becomes 0.05 and is added
            // above and below.
            if (height < 0.01 && height > 0)
            {
                while (height < 0.01)
                {
                    height *= 10;
                }
            }
            else
            {
                height = 0;
            }

            // The left-bottom corner moves outward by subtracting the margins, so the rectangle
            // grows by twice each margin on its axis.
            bounds.LeftBottom.X -= width;
            bounds.LeftBottom.Y -= height;

            // The right-top corner moves outward by the same margins, keeping the rectangle
            // centered where it was.
            bounds.RightTop.X += width;
            bounds.RightTop.Y += height;

        }

        /// <summary>
        /// Removes from the application-wide HttpRuntime cache every entry whose key starts with
        /// "ReferBounds_" plus the map name, whatever text follows in each key.
        /// </summary>
        static void RemoveCachedReferBounds(MapParam mapParam)
        {
            // The prefix is built from mapParam.MapName, the map name reported by the server's
            // default parameters, not from the name sent in the request.
            string cacheKeyReferBounds_ = "ReferBounds_" + mapParam.MapName;
            // The whole ASP.NET cache is scanned, so the work grows with the number of cached
            // entries of any kind, not just those for this map.
            IDictionaryEnumerator dice = System.Web.HttpRuntime.Cache.GetEnumerator();
            while (dice.MoveNext())
            {
                string key = (string)dice.Key;
                // This is a prefix test, not an exact match. For a map named "World", a key such
                // as "ReferBounds_World2" also starts with the prefix and is removed.
                if (key.StartsWith(cacheKeyReferBounds_))
                {
                    System.Web.HttpRuntime.Cache.Remove(key);

                }
            }
        }

        
        /// <summary>
        /// Removes the cached default map parameters of one map with an exact key. It runs only
        /// after an add or update reaches past that map's default extent.
        /// </summary>
        static void RemoveCacheDefaultMapParam(MapParam mapParam)
        {
            string cacheKeyDefaultMapParam_ = "SMAjaxHelper_DP_" + mapParam.MapName;
            // Removing a key that is absent does nothing. The entry is cleared only if the key is
            // built the same way as the one it was stored under.
            System.Web.HttpRuntime.Cache.Remove(cacheKeyDefaultMapParam_);
        }
    }
}
