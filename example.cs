// Does the hosts' part for documents given as ID=true|false, then prints those left on the site.
#:project src
using DeleteUnpublishedDocuments;
using Umbraco.Courier.Core;
using Umbraco.Courier.ItemProviders;

new DataResolver();
var provider = DocumentItemProvider.Instance();
foreach (var word in args)
{
    provider.Extract(new Document { ItemId = new ItemIdentifier { Id = word.Split('=')[0] }, Published = word.EndsWith("=true") });
}
provider.ExecutionContext.RunQueuedEvents(new UnPublishDocument());
Console.WriteLine("Documents on the site: " + string.Join(" ", umbraco.cms.businesslogic.web.Document.All));
