/*
 * Holds one device-type picker option: a string Id and its DisplayName.
 */
namespace access.track.Dalbevia.Dtos
{
    public class VisitorCardRequisitionDevicesTypeLookupTableDto
    {
        public string Id { get; set; }

        public string DisplayName { get; set; }
    }
}
