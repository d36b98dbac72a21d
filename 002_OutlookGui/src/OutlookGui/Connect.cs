namespace OutlookGui
{
}
