namespace DataImpl
{
}
