// The tests call the database upgrade (an internal class) as the picture forms do at their start.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WayBill.Tests")]
