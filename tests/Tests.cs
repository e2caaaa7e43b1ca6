/*
 * Runs one xunit test: documents are extracted through the provider singleton, the queued events
 * run with UnPublishDocument, and only the published document may remain in All, with one error
 * logged.
 */
#:package xunit.v3.mtp-off@4.0.3
#:project ../src
using DeleteUnpublishedDocuments;
using Umbraco.Courier.Core;
using Umbraco.Courier.ItemProviders;
using Xunit;

public class Tests
{
    [Fact]
    public void DeletesDocumentsExtractedUnpublished()
    {
        new DataResolver();
        var provider = DocumentItemProvider.Instance();
        string published = Guid.NewGuid() + "", unpublished = Guid.NewGuid() + "";
        // The unpublished GUID is extracted twice, and "home" is no GUID, so Extract never adds it
        // to All.
        foreach (var (id, isPublished) in new[] { (published, true), (unpublished, false), (unpublished, false), ("home", false) })
        {
            provider.Extract(new Document { ItemId = new ItemIdentifier { Id = id }, Published = isPublished });
        }
        var log = new StringWriter();
        // Redirects console output before the run so that the lines the stub RevisionLog prints
        // can be counted below.
        Console.SetOut(log);
        provider.ExecutionContext.RunQueuedEvents(new UnPublishDocument());
        Assert.Equal(published, Assert.Single(umbraco.cms.businesslogic.web.Document.All) + "");
        Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("Error"));
    }
}
