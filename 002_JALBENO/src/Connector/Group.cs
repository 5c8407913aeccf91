namespace JALBENO.Connector
{
}
