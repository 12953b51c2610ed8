using RensaTec.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using RensaTec.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using RensaTec.GeometryAnalyzer.Models;
using System;
using System.Collections.Generic;

namespace RensaTec.GeometryAnalyzer.GeometryParsers.Cuts {
    /// <summary>
    /// Chain-of-responsibility link: when Predicate matches, this parser handles the element,
    /// otherwise the call passes on to Next.
    /// </summary>
    public interface IChainedCutParser {
        // defines if element has to be parsed by this method
        Func<IParsedElement, CutInfo, bool> Predicate { get; set; }
        // next chained element
        IChainedCutParser Next { get; set; }
        // default cut parser
        ICutParser CutParser { get; set; }
        /// <summary>
        /// The parameter is named beam, but it takes any IParsedElement.
        /// </summary>
        List<ICut> Calculate(IParsedElement beam, CutInfo cutInfo);
    }
}
