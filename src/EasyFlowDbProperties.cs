/*
 * Holds the table prefix, an unset schema and the connection string name.
 */
namespace Zalvotia.Ics.EasyFlow;

public static class EasyFlowDbProperties
{
    public static string DbTablePrefix { get; set; } = "EasyFlow";

    public static string DbSchema { get; set; }

    public const string ConnectionStringName = "EasyFlow";
}
