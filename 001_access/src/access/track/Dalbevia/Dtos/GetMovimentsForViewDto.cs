/*
 * Pairs a MovimentsDto with display strings for employee, user, door, MovimentsType and
 * MovimentsDirection names.
 */
namespace access.track.Dalbevia.Dtos
{
    public class GetMovimentsForViewDto
    {
		public MovimentsDto Moviments { get; set; }

		public string Employeesname { get; set; }

		public string Usersname { get; set; }

		public string DoorsdoorName { get; set; }

		public string MovimentsTypename { get; set; }

		public string MovimentsDirectionnameMovimentsDirection { get; set; }

    }
}
