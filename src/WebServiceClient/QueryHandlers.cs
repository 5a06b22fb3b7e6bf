using System;
using CommandPattern;
using CommandPattern.Commands;
using CommandPattern.Queries;
using DataContracts;
using DatatypeExtensions;
using WebServiceClient.WebReference;

namespace WebServiceClient
{
    /// <summary>
    /// The Get Licence File query.
    /// </summary>
    public class GetLicenceFileQuery : WebServiceQuery<IFileObject>
    {
        /// <summary>
        /// Gets or sets the dongle ID.
        /// </summary>
        ///
        /// <value>
        /// The dongle ID.
        /// </value>
        public long DongleId
        {
            get; 
            set;
		}
	}

    /// <summary>
    /// The Get Extended Licence File query.
    /// </summary>
    public class GetExtendedLicenceFileQuery : WebServiceQuery<IFileObject>
    {
        /// <summary>
        /// Gets or sets the dongle ID.
        /// </summary>
        ///
        /// <value>
        /// The dongle ID.
        /// </value>
        public long DongleId
        {
            get; 
            set;
		}
	}

	/// <summary>
	/// Download licence file query handler.
	/// </summary>
	internal class GetLicenceFileQueryHandler : IQueryHandler<GetLicenceFileQuery, IFileObject>
    {
        /// <summary>
        /// The service instance reference
        /// </summary>
        private readonly Service1 service;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLicenceFileQueryHandler"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public GetLicenceFileQueryHandler(Service1 service)
        {
            this.service = service;
        }

        /// <summary>
        /// Downloads the licence file and returns its raw data buffer.
        /// </summary>
        /// <param name="getFileQuery">Definition of the download parameters</param>
        /// <returns>the raw data buffer</returns>
        public IFileObject Handle(GetLicenceFileQuery getFileQuery)
        {
            // The V1 download request is rebuilt from the query's fields rather than sent as is,
            // so only dongle, credentials, machine and session token reach the service.
            var cmd = new DownloadLicenceFileQuery
            {
				DongleId = getFileQuery.DongleId,
				Creds = getFileQuery.Creds,
				MachineId = getFileQuery.MachineId,
				WebSessionToken = getFileQuery.WebSessionToken
			};

            // The service answers with a file structure directly, not a serialized string, so no
            // deserialization step is needed here.
            var result = service.DownloadLicenceFile(DatatypeSerializer.Serialize(cmd));
            // Name, buffer and length are copied into a DataContracts file object so callers
            // depend on IFileObject and not on the web reference type.
            return new DataContracts.WebFileOutput(result.Name, result.Buffer, result.Length);
        }
    }

    /// <summary>
    /// Publish licence file V2 query handler.
    /// </summary>
    public class PublishLicenceFileQueryV2Handler : IQueryHandler<PublishLicenceFileQueryV2, PublishLicenceFileQueryV2Result>
    {
        /// <summary>
        /// The service instance reference
        /// </summary>
        private readonly Service1 service;

        /// <summary>
        /// Initializes a new instance of the <see cref="PublishLicenceFileQueryV2Handler"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public PublishLicenceFileQueryV2Handler(Service1 service)
        {
            this.service = service;
        }

        /// <summary>
        /// Publish licence file.
        /// </summary>
        /// <param name="query">Definition of the publish query parameters.</param>
        /// <returns>The licence file. If null then the root cause is included in the result's Warning collection</returns>
        public PublishLicenceFileQueryV2Result Handle(PublishLicenceFileQueryV2 query)
        {
            // Stays null until deserialization succeeds; any failure there leaves by the throw
            // below, so a null is returned only if the deserializer itself yields null.
            PublishLicenceFileQueryV2Result lic = null;
            // The service call sits outside the try, so SOAP and network exceptions pass through
            // unchanged for the wrapping exception-converting handler to see.
            var result = service.PublishLicenceFileV2(DatatypeSerializer.Serialize(query));
            try
            {
                // Only the response parsing is guarded; a reply that is not a valid serialized
                // result becomes an ApplicationException.
                lic = DatatypeSerializer.Deserialize<PublishLicenceFileQueryV2Result>(result);
            }
            catch (DatatypeSerializerException)
            {
                // The serializer's own exception and message are dropped; callers only learn that
                // the format was invalid.
                throw new ApplicationException("Publish licence exception: Invalid format");
            }

            return lic;
        }
    }

    /// <summary>
    /// Extend licence lease V2 query handler.
    /// </summary>
    internal class ExtendLicenceLeaseQueryV2Handler : IQueryHandler<ExtendLicenceLeaseQueryV2, ExtendLicenceLeaseQueryV2Result>
    {
        /// <summary>
        /// The service instance reference
        /// </summary>
        private readonly Service1 service;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendLicenceLeaseQueryV2Handler"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public ExtendLicenceLeaseQueryV2Handler(Service1 service)
        {
            this.service = service;
        }

        /// <summary>
        /// Processes the query
        /// </summary>
        /// <param name="query">Definition of the extensions query parameters</param>
        /// <returns>the lease extension result</returns>
        public ExtendLicenceLeaseQueryV2Result Handle(ExtendLicenceLeaseQueryV2 query)
        {
            // No format guard here, unlike the publish handler, so a DatatypeSerializerException
            // from a malformed reply reaches the caller as is.
            var result = service.ExtendLicenceLeaseV2(DatatypeSerializer.Serialize(query));
            return DatatypeSerializer.Deserialize<ExtendLicenceLeaseQueryV2Result>(result);
        }
	}

	/// <summary>
	/// Delete licence file command handler.
	/// </summary>
	internal class DeleteLicenceFileCommandHandler : ICommandHandler<DeleteLicenceFileCommand>
    {
        /// <summary>
        /// The service instance reference
        /// </summary>
        private readonly Service1 service;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteLicenceFileCommandHandler"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public DeleteLicenceFileCommandHandler(Service1 service)
        {
            this.service = service;
        }

        /// <summary>
        /// Processes the command.
        /// </summary>
        /// <param name="command">Definition or the delete command</param>
        /// <returns>the service's result of the deletion</returns>
        public bool Handle(DeleteLicenceFileCommand command)
        {
            // The service's boolean is returned directly as the command result.
            return service.DeleteLicenceFileCommand(DatatypeSerializer.Serialize(command));
        }
    }

    /// <summary>
    /// The Get Extended Licence File query handler.
    /// </summary>
    internal class GetExtendedLicenceFileQueryHandler : IQueryHandler<GetExtendedLicenceFileQuery, IFileObject>
    {
        /// <summary>
        /// The service instance reference
        /// </summary>
        private readonly Service1 service;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetExtendedLicenceFileQueryHandler"/> class.
        /// </summary>
        /// <param name="service">The service.</param>
        public GetExtendedLicenceFileQueryHandler(Service1 service)
        {
            this.service = service;
        }

        /// <summary>
        /// Processes the query and returns the extended licence file
        /// </summary>
        /// <param name="query">Definition of the query parameters</param>
        /// <returns>the file object</returns>
        public IFileObject Handle(GetExtendedLicenceFileQuery query)
        {
            // The extended file is fetched through the V1 ExtendLicenceLease call with the same
            // four fields as the plain download.
            var cmd = new ExtendLicenceLeaseQuery
            {
				DongleId = query.DongleId,
				Creds = query.Creds,
				MachineId = query.MachineId,
				WebSessionToken = query.WebSessionToken
			};
            
            var result = service.ExtendLicenceLease(DatatypeSerializer.Serialize(cmd));
            return new DataContracts.WebFileOutput(result.Name, result.Buffer, result.Length);
        }
    }
}
