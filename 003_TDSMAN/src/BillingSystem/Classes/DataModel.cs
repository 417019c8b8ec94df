namespace BillingSystem.Classes
{
}
