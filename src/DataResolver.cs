/*
 * Queues a delete for each extracted document that is not published. The constructor subscribes
 * the handler to Courier document extraction. The handler queues an event under an alias that
 * matches UnPublishDocument.Alias, passing the document's item id.
 */
using umbraco.BusinessLogic;
using umbraco.cms.businesslogic.packager.repositories;
using umbraco.cms.businesslogic.packager;

using Umbraco.Courier.ItemProviders;
using Umbraco.Courier.Core;
using Umbraco.Courier.Core.Enums;
using Umbraco.Courier.Core.Resolvers;
using Umbraco.Courier.Core.Providers;

using umbraco.presentation.webservices;
using umbraco.cms.businesslogic;
using umbraco.cms.businesslogic.cache;



namespace DeleteUnpublishedDocuments
{
    public class DataResolver : ApplicationBase
    {
        public DataResolver()
        {
            DocumentItemProvider.Instance().Extracted += DataResolver_Extracted;

        }       

        void DataResolver_Extracted(object sender, ItemEventArgs e)
        {
            Umbraco.Courier.ItemProviders.Document item = e.Item as Umbraco.Courier.ItemProviders.Document;
            ItemProvider provider = sender as ItemProvider;

            // Published documents pass through unchanged; only unpublished ones get a delete
            // request.
            if (!item.Published)
            {
                // The event goes on the secondary item queue with no parameters, so the item id
                // alone identifies the document to delete.
                provider.ExecutionContext.QueueEvent("DeleteDocument", item.ItemId, null, EventManagerSystemQueues.SecondaryItemQueue);
            }
           
        }

    }
}
