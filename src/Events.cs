/*
 * Declares two event delegates that take a source object and a matching argument type.
 */
namespace telmeNex
{
    public delegate void IzlezOdFakturaEventHandler(object source, IzlezOdFakturaEventArgs arg);
    
    public delegate void SelectOneOfAllVraboteniEventHandler(object source, SelectOneOfAllVraboteniEventArgs arg);
}
