/*
 * Wraps the server's "favorite" REST resource for favorites and favorite categories. Each method
 * checks its argument first and throws RsnRestSDKException with ERROR_BAD_PARAMETER when a
 * required id, linkId or name is missing. It then builds a RestRequest with
 * RestCommon.GetRestRequest and runs it through rsnRestClient._restCommon.Execute. Most calls read
 * the current user's id from _restCommon._userEntry as profileId, so that entry must be set before
 * any of them is called. Optional category ids are added only when non-empty, so a null category
 * means the top level. The list methods unwrap FavoriteList or FavoriteCategoryList and pass on
 * null when Execute returns null.
 */
using System.Collections.Generic;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.common;
using jp.co.ralvirix.ridoc.smartnavi.restsdk.model;
using RestSharp;

namespace jp.co.ralvirix.ridoc.smartnavi.restsdk.resource
{
    /// <summary>
    /// お気に入り関連のRestリソース。
    /// 基本的にインスタンス化は不要です。
    /// RsnRestClient経由でRestリソースオブジェクトを取得してください。
    /// </summary>
    /// <since>2.2.0.0</since>
    public class RsnRestFavorite : RestBase
    {
        /// <summary>
        /// お気に入りのリソースパス用定数
        /// </summary>
        private static readonly string RESOURCE_PATH = "favorite";

        /// <summary>
        /// お気に入りリストを取得する。
        /// 引数がnullの場合は、一番上位のカテゴリ内のデータを取得する。
        /// </summary>
        /// <param name="target">カテゴリ情報(id)</param>
        /// <returns>お気に入りリスト。</returns>
        /// <since>2.2.0.0</since>
        public List<Favorite> GetFavoriteList(FavoriteCategory target)
        {
            // GET on the bare resource path; the favorite list is filtered on the server by
            // profileId and, when given, categoryId.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH, Method.GET);

            // 検索条件をセットする
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            // A null target or one with an empty id adds no categoryId, so the server returns the
            // top-level category's contents.
            if (target != null && !string.IsNullOrEmpty(target.id))
            {
                req.AddQueryParameter("categoryId", target.id);
            }
            FavoriteList ret = rsnRestClient._restCommon.Execute<FavoriteList>(req);

            // A null response gives null, not an empty list, so callers must test for null before
            // iterating.
            if (ret != null)
            {
                return ret.favoriteList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// お気に入りを新規作成する。
        /// </summary>
        /// <param name="newFavorite">保存対象オブジェクト</param>
        /// <param name="checkmode">同名チェックモード</param>
        /// <returns>Favorite</returns>
        /// <since>2.2.0.0</since>
        public Favorite CreateFavorite(Favorite newFavorite, bool checkmode)
        {
            // Only linkId is required for creation; id is not checked because a new favorite is
            // posted without one in the URL.
            if (newFavorite == null || string.IsNullOrEmpty(newFavorite.linkId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newFavorite"));
            }
            // This overwrites any profileId already on the caller's object, so the favorite is
            // always created for the current user, and the caller's instance is changed as a side
            // effect.
            newFavorite.profileId = rsnRestClient._restCommon._userEntry.id;

            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH, Method.POST);
            // bool.ToString yields "True" or "False", and that capitalised text is what the server
            // receives for checkmode.
            req.AddQueryParameter("checkmode", checkmode.ToString());
            // RequestFormat is set before AddBody because RestSharp picks the body serialiser from
            // it, so the object is sent as JSON.
            req.RequestFormat = DataFormat.Json;
            req.AddBody(newFavorite);
            return rsnRestClient._restCommon.Execute<Favorite>(req);
        }
                                
        /// <summary>
        /// お気に入りから「リンク先」の最新の情報を取得する。
        /// FavoriteCategory、Document、Folder、ReceiveTrayのいずれかのインスタンスを返却する
        /// 図書館は、0.8.8時点で非対応のため、RsnRestConsts.OBJECT_TYPE_LIBRARYは返却しない
        /// </summary>
        /// <param name="favorite">お気に入り情報</param>
        /// <returns>リンク先オブジェクト。</returns>
        /// <since>2.2.0.0</since>
        public ObjectBase GetFavoriteTarget(Favorite favorite)
        {
            // Both id (for the URL) and linkId (sent as a query value) must be present; targetType
            // is sent as text without a check.
            if (favorite == null || string.IsNullOrEmpty(favorite.id) || string.IsNullOrEmpty(favorite.linkId))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            // AddUrlSegment fills the {id} placeholder, so a favorite with id "abc" is requested
            // at favorite/abc/target.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/target", Method.GET);

            // 検索条件をセットする
            req.AddUrlSegment("id", favorite.id);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            req.AddQueryParameter("linkId", favorite.linkId);
            req.AddQueryParameter("targetType", favorite.targetType.ToString());
            // The response is deserialised as ObjectBase, whatever kind of object the link points
            // to.
            return rsnRestClient._restCommon.Execute<ObjectBase>(req);
        }

        /// <summary>
        /// お気に入りを1件削除する。
        /// </summary>
        /// <param name="favorite">削除対象お気に入り情報</param>
        public void DeleteFavorite(Favorite favorite)
        {
            // Only id is required; unlike the other single-item calls, this one sends no profileId
            // or linkId, only targetType.
            if (favorite == null || string.IsNullOrEmpty(favorite.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.DELETE);
            req.AddUrlSegment("id", favorite.id);
            req.AddQueryParameter("targetType", favorite.targetType.ToString());
            // The non-generic Execute is used because no response body is read, so nothing is
            // returned to the caller.
            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// お気に入り詳細情報を取得する。
        /// </summary>
        /// <param name="favorite">お気に入り情報</param>
        /// <returns>お気に入り詳細情報</returns>
        /// <since>2.2.0.0</since>
        public Favorite GetFavoriteDetail(Favorite favorite)
        {
            if (favorite == null || string.IsNullOrEmpty(favorite.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.GET);
            req.AddUrlSegment("id", favorite.id);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            // linkId is sent as it stands; only id is checked for this call.
            req.AddQueryParameter("linkId", favorite.linkId);
            req.AddQueryParameter("targetType", favorite.targetType.ToString());
            return rsnRestClient._restCommon.Execute<Favorite>(req);
        }

        /// <summary>
        /// お気に入び情報を更新する。
        /// </summary>
        /// <param name="favorite">お気に入り情報</param>
        /// <param name="checkmode">同じ名前のお気に入りがあるかどうかをチェックするかどうかを示すフラグ</param>
        /// <returns>更新後のお気に入り詳細情報</returns>
        /// <since>2.2.0.0</since>
        public Favorite UpdateFavorite(Favorite favorite, bool checkmode)
        {
            // The whole favorite is sent as the JSON body. profileId is not set here, so the body
            // carries whatever value the object already holds.
            if (favorite == null || string.IsNullOrEmpty(favorite.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}", Method.PUT);
			req.AddUrlSegment("id", favorite.id);
            req.AddQueryParameter("checkmode", checkmode.ToString());
            req.RequestFormat = DataFormat.Json;
            req.AddBody(favorite);
            return rsnRestClient._restCommon.Execute<Favorite>(req);
        }

        /// <summary>
        /// お気に入図書を移動する。
        /// 引数がnullの場合、対象のお気に入りをルート直下に移動する。
        /// </summary>
        /// <param name="favorite">移動対象お気に入り情報</param>
        /// <param name="category">移動先カテゴリ情報</param>
        /// <param name="newName">お気に入名</param>
        /// <param name="checkmode">同名お気に入りのチェックを行う場合はTrue</param>
        /// <returns>移動後のお気に入り詳細情報</returns>
        /// <since>2.2.0.0</since>
        public Favorite MoveFavorite(Favorite favorite, FavoriteCategory category, string newName, bool checkmode)
        {
            if (favorite == null || string.IsNullOrEmpty(favorite.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            // Same test as string.IsNullOrEmpty, kept separate so the error message names newName
            // rather than favorite.
            if (newName == null || (0 == newName.Length))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "newName"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/{id}/move", Method.POST);
            req.AddUrlSegment("id", favorite.id);
            req.AddQueryParameter("checkmode", checkmode.ToString());
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            req.AddQueryParameter("linkId", favorite.linkId);
            req.AddQueryParameter("targetType", favorite.targetType.ToString());
            req.AddQueryParameter("newName", newName);
            // Without a category id, no categoryId is sent and the favorite moves to the top level
            // under newName.
            if (category != null && !string.IsNullOrEmpty(category.id))
            {
                req.AddQueryParameter("categoryId", category.id);
            }
            return rsnRestClient._restCommon.Execute<Favorite>(req);
        }

        /// <summary>
        /// お気に入りカテゴリ情報を取得する。
        /// </summary>
        /// <param name="category">お気に入りカテゴリ情報</param>
        /// <returns>お気に入りカテゴリ情報</returns>
        /// <since>2.2.0.0</since> 
        public FavoriteCategory GetFavoriteCategoryDetail(FavoriteCategory category)
        {
            // The category's id is required because it fills the {id} placeholder in
            // favorite/category/{id}.
            if (category == null || string.IsNullOrEmpty(category.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "category"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category/{id}", Method.GET);

            // 検索条件をセットする
            req.AddUrlSegment("id", category.id);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);

            return rsnRestClient._restCommon.Execute<FavoriteCategory>(req);
        }

        /// <summary>
        /// お気に入りカテゴリを新規作成する。
        /// </summary>
        /// <param name="category">お気に入りカテゴリ</param>
        /// <returns>作成後のお気に入りカテゴリ</returns>
        /// <since>2.2.0.0</since>
        public FavoriteCategory CreateFavoriteCategory(FavoriteCategory category)
        {
            // Creation requires a name, not an id. As with CreateFavorite, profileId on the passed
            // object is overwritten with the current user's id.
            if (category == null || string.IsNullOrEmpty(category.name))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "category"));
            }
            category.profileId = rsnRestClient._restCommon._userEntry.id;
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category", Method.POST);
            req.RequestFormat = DataFormat.Json;
            req.AddBody(category);
            return rsnRestClient._restCommon.Execute<FavoriteCategory>(req);
        }

        /// <summary>
        /// お気に入りカテゴリを1件削除する。
        /// 配下にお気に入りが存在する場合はエラーとする
        /// </summary>
        /// <param name="target">お気に入りカテゴリ情報</param>
        /// <since>2.2.0.0</since>
        public void DeleteCategory(FavoriteCategory target)
        {
            if (target == null || string.IsNullOrEmpty(target.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "target"));
            }
            // DELETE on favorite/category/{id} with the current user's profileId; no response body
            // is read.
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category/{id}", Method.DELETE);
            req.AddUrlSegment("id", target.id);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            rsnRestClient._restCommon.Execute(req);
        }

        /// <summary>
        /// お気に入りカテゴリを移動する。
        /// sourceの示すオブジェクトを、categoryで指定した階層/カテゴリへ移動する。
        /// 移動先に同じ名前のカテゴリが既に存在する場合には、移動できずエラーになる。
        /// </summary>
        /// <param name="source">お気に入りカテゴリ情報id=移動先、name=カテゴリ名</param>
        /// <param name="category">お気に入りカテゴリ情報 id=移動先、id == null時は直下</param>
        /// <returns>移動結果フォルダ情報。</returns>
        /// <since>2.2.0.0</since>
        public FavoriteCategory MoveFavoriteCategory(FavoriteCategory source, FavoriteCategory category)
        {
            // Only the source id is checked; the source's name is not part of the request.
            if (source == null || string.IsNullOrEmpty(source.id))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "favorite"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category/{id}/move", Method.POST);
            req.AddUrlSegment("id", source.id);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            // A null destination, or one with an empty id, sends no categoryId, which moves the
            // category to the top level.
            if (category != null && !string.IsNullOrEmpty(category.id))
            {
                req.AddQueryParameter("categoryId", category.id);
            }
            return rsnRestClient._restCommon.Execute<FavoriteCategory>(req);
        }

        /// <summary>
        /// お気に入りカテゴリリストを取得する。
        /// 引数がnullの場合は、一番上位のカテゴリ内のデータを取得する。
        /// </summary>
        /// <param name="category">カテゴリ情報(id)</param>
        /// <returns>カテゴリリスト。</returns>
        /// <since>2.2.0.0</since>
        public List<FavoriteCategory> GetFavoriteCategoryList(FavoriteCategory category)
        {
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category", Method.GET);
            req.AddQueryParameter("profileId", rsnRestClient._restCommon._userEntry.id);
            if (category != null && !string.IsNullOrEmpty(category.id))
            {
                req.AddQueryParameter("categoryId", category.id);
            }
            // As in GetFavoriteList, a null response from Execute is passed on as null instead of
            // an empty list.
            FavoriteCategoryList ret = rsnRestClient._restCommon.Execute<FavoriteCategoryList>(req);

            if (ret != null)
            {
                return ret.favoriteCategoryList;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// お気に入りカテゴリ情報を更新する。
        /// </summary>
        /// <param name="category">お気に入りカテゴリ情報</param>
        /// <returns>更新後のお気に入りカテゴリ詳細情報</returns>
        /// <since>2.2.0.0</since>
        public FavoriteCategory UpdateFavoriteCategoryDetail(FavoriteCategory category)
        {
            // An update needs both the id for the URL and a non-empty name; the full category
            // object is then sent as the JSON body.
            if (category == null || string.IsNullOrEmpty(category.id) || string.IsNullOrEmpty(category.name))
            {
                throw new RsnRestSDKException(RsnRestMessages.ERROR_BAD_PARAMETER,
                        RsnRestMessages.getMessage(RsnRestMessages.ERROR_BAD_PARAMETER, "category"));
            }
            RestRequest req = RestCommon.GetRestRequest(RESOURCE_PATH + "/category/{id}", Method.PUT);
            req.AddUrlSegment("id", category.id);
            req.RequestFormat = DataFormat.Json;
            req.AddBody(category);
            return rsnRestClient._restCommon.Execute<FavoriteCategory>(req);
        }
    }
}
