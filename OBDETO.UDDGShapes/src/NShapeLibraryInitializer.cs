/*
 * Registers one shape library, named by NS with a preferred repository version, and then ten shape
 * types in it. Each ShapeType pairs a type name with NS, given twice, with an anonymous factory
 * that builds the matching symbol from a ShapeType and a Template, and with a method that supplies
 * property definitions. Polyline takes its property definitions from LineShapeBase and the nine
 * others from RectangleBase. The library call comes before every shape registration.
 */
using System;
using OBDETO.Diagram;
using OBDETO.Diagram.Advanced;

namespace OBDETO.UDDGShapes
{
    /// <summary>
    /// Provides static methods that register a shape type library.
    /// </summary>
    public static class NShapeLibraryInitializer
    {
        /// <summary>Defines the library's name space (that is the name of this class without the "LibraryInitializer" suffix).</summary>
        #region private const string NS
        private const string NS = "UDDGShapes";
        /// <summary>
        /// Passed together with NS to RegisterLibrary, so changing it changes the version this
        /// library asks the registrar for.
        /// </summary>
        private const int preferredRepoVer = 6;
        #endregion

        #region public static void Initialize(IRegistrar registrar)
        /// <summary>
        /// Registers the library and its shape types.
        /// </summary>
        /// <param name="registrar">IRegistrar that is used to register the library's shape types.</param>
        public static void Initialize(IRegistrar registrar)
        {
            // If registrar is null, this first call throws a NullReferenceException and no shape
            // type is registered.
            registrar.RegisterLibrary(NS, preferredRepoVer);

#region Shape Type Polyline
            // The anonymous method is only passed here, not run, and builds a Polyline whenever it
            // is invoked. The line shape is the one type that uses
            // LineShapeBase.GetPropertyDefinitions.
            registrar.RegisterShapeType(new ShapeType(
              "Polyline",
              NS,
              NS,
              delegate(ShapeType shapeType, Template t)
              {
                  return new Polyline(shapeType, t);
              },
              LineShapeBase.GetPropertyDefinitions
              ));
#endregion
#region Shape Type InSignal
            // The registered name is the string "InSignal", not the class name
            // IncomingSignalSymbol, so renaming either one leaves the other unchanged.
            registrar.RegisterShapeType(new ShapeType(
              "InSignal",
              NS,
              NS,
              delegate(ShapeType shapeType, Template t)
              {
                  return new IncomingSignalSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
#endregion
#region Shape Type OR
            // The three gate types OR, AND and XOR, plus NOT below, use the same rectangle
            // property definitions and differ only in name and in the symbol class their factory
            // creates.
            registrar.RegisterShapeType(new ShapeType(
              "OR",
              NS,
              NS,
              delegate(ShapeType shapeType, Template t)
              {
                  return new GateORSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
#endregion
#region Shape Type AND
            registrar.RegisterShapeType(new ShapeType(
              "AND",
              NS,
              NS,
              delegate(ShapeType shapeType, Template t)
              {
                  return new GateANDSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
#endregion
#region Shape Type XOR
            registrar.RegisterShapeType(new ShapeType(
              "XOR",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new GateXORSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
            #endregion
            #region Shape Type NOT
            // NOT is registered with the same shape as the other gates, with only the type name
            // and the factory's symbol class changed.
            registrar.RegisterShapeType(new ShapeType(
              "NOT",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new GateNOTSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
            ));
            #endregion
                #region Shape Type Trigger
            // Trigger, DelayLine, Relay and Out, together with the gates, make up the nine types
            // built on RectangleBase.GetPropertyDefinitions.
            registrar.RegisterShapeType(new ShapeType(
              "Trigger",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new TriggerSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
        #endregion
                #region Shape Type DelayLine
            // The type name "DelayLine" differs from the class DelaySymbol that its factory
            // builds.
            registrar.RegisterShapeType(new ShapeType(
              "DelayLine",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new DelaySymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
        #endregion
                #region Shape Type Relay
            registrar.RegisterShapeType(new ShapeType(
              "Relay",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new RelaySymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
        #endregion
                #region Shape Type Out
            // Out is the last shape type registered, after which Initialize returns with no
            // result.
            registrar.RegisterShapeType(new ShapeType(
              "Out",
              NS,
              NS,
              delegate (ShapeType shapeType, Template t)
              {
                  return new OutSymbol(shapeType, t);
              },
              RectangleBase.GetPropertyDefinitions
              ));
        #endregion
    }
    #endregion

}
}
