/*
 * Defines the contract that CVraboten implements: a date plus eleven read-write string properties.
 * It has no RedenBroj or VrabotenSmena member.
 */
using System;

namespace telmeNex
{
    public interface IVraboten
    {
        DateTime Datum { get; set; }
        string VrabotenID { get; set; }
        string VrabotenImePrezime { get; set; }
        string VrabotenVlez { get; set; }
        string VrabotenIzlez { get; set; }
        string VrabotenDepart { get; set; }
        string VrabotenStatus { get; set; }
        string VrabotenPrisuten { get; set; }
        string VrabotenGreskaStatus { get; set; }
        string VrabotenRedovnaRabota { get; set; }
        string VrabotenPrekuvremenaRabota { get; set; }
        string VrabotenNocnaRabota { get; set; }
    }
}
