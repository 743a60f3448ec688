// Stand-in for National Instruments' NI-488.2 (GPIB) driver, which no registry serves: DUTClass
// names its namespace and calls none of its members.
namespace NationalInstruments.NI4882
{
}
