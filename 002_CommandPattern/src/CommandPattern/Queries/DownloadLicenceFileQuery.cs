/*
 * Declares the serializable request and result types for dongle licence operations: downloading,
 * publishing and extending the lease of a licence file, and polling for a pending push. Each class
 * sets its wire name through DataContract(Name), so renaming a class leaves its contract name
 * unchanged. The V1 publish query and the V2 publish query can both be built from a
 * DownloadLicenceFileQuery, which turns a download request into a publish request with the same
 * dongle, credentials and machine. The V2 queries return a QueryResult that wraps a WebFileOutput
 * instead of a bare value.
 */
namespace CommandPattern.Queries
{
    using System.Runtime.Serialization;
    using DataContracts;

    [DataContract(Name="CommandPattern.Queries.DownloadLicenceFileQuery")]
    public class DownloadLicenceFileQuery : DongleStateChangingQuery<WebFileOutput>
    {
    }

    [DataContract(Name="CommandPattern.Queries.PublishLicenceFileQuery")]
    public class PublishLicenceFileQuery : DongleStateChangingQuery<string>, IQueryRequest
    {
        public PublishLicenceFileQuery() { }
        /// <summary>
        /// Copies only DongleId, Creds and MachineId from the download request; every other
        /// inherited member keeps its default.
        /// </summary>
        public PublishLicenceFileQuery(DownloadLicenceFileQuery caller)
        {
            DongleId = caller.DongleId;
            Creds = caller.Creds;
            MachineId = caller.MachineId;
        }
    }

    [DataContract(Name="CommandPattern.Queries.PublishLicenceFileQueryV2Result")]
    public class PublishLicenceFileQueryV2Result : QueryResult<WebFileOutput>
    {
    }

    [DataContract(Name="CommandPattern.Queries.PublishLicenceFileQueryV2")]
    public class PublishLicenceFileQueryV2 : DongleStateChangingQuery<PublishLicenceFileQueryV2Result>
    {   
        public PublishLicenceFileQueryV2()
        {
        }

        public PublishLicenceFileQueryV2(DownloadLicenceFileQuery caller)
        {
            DongleId = caller.DongleId;
            Creds = caller.Creds;
            MachineId = caller.MachineId;
        }

        /// <summary>
        /// Passes all four values through to the DongleStateChangingQuery constructor.
        /// </summary>
        public PublishLicenceFileQueryV2(long id, OwnerCredentials creds, IMachineId machineId, string sessionId) 
            : base(id, creds, machineId, sessionId) { }
    }

    [DataContract(Name="CommandPattern.Queries.ExtendLicenceLeaseQuery")]
    public class ExtendLicenceLeaseQuery : DongleStateChangingQuery<string>
    {
    }

    [DataContract(Name="CommandPattern.Queries.ExtendLicenceLeaseQueryV2Result")]
    public class ExtendLicenceLeaseQueryV2Result : QueryResult<WebFileOutput>
    {
    }

    [DataContract(Name="CommandPattern.Queries.ExtendLicenceLeaseQueryV2")]
    public class ExtendLicenceLeaseQueryV2 : DongleStateChangingQuery<ExtendLicenceLeaseQueryV2Result>
    {
        public ExtendLicenceLeaseQueryV2()
        {
        }

        public ExtendLicenceLeaseQueryV2(long id, OwnerCredentials creds, IMachineId machineId, string sessionId)
            : base(id, creds, machineId, sessionId) { }
    }

    [DataContract(Name="CommandPattern.Queries.GetPendingPushQueryResult")]
    public class GetPendingPushQueryResult : QueryResult<string>
    {
    }

    /// <summary>
    /// Answers with a QueryResult&lt;string&gt; rather than a bare string, unlike the V1 lease
    /// query.
    /// </summary>
    [DataContract(Name="CommandPattern.Queries.GetPendingPushQuery")]
    public class GetPendingPushQuery : WebServiceQuery<GetPendingPushQueryResult>
    {
    }
}
