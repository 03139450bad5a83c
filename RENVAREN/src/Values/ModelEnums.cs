using System;

namespace RENVAREN
{
    /// <summary>
    /// Element sub-type codes (Element.SubType, PowerSystem.NewElement(int), Elements.Values(int)).
    /// </summary>
    public enum ElementType
    {
        Source = 1,
        Switch = 2,
        PowerTransformer = 3,
        DistributionTransformer = 4,
        Load = 5,
        Capacitor = 6,
        MotorGenerator = 7,
        Regulator = 8,
        Reactor = 9,
        Meter = 10,
        /// <summary>The aggregated load and generation of a node in real-time mode.</summary>
        LoadGenerator = 11,
        Protection = 13
    }

    /// <summary>
    /// Reference sub-type codes (Reference.SubType, PowerSystem.NewReference(int),
    /// References.Values(int)). Constants, so that callers can switch on an int with them.
    /// Dependents come before the references that use them (seasons, weeks and components before
    /// categories).
    /// </summary>
    public static class ReferenceType
    {
        public const int Layer = 1;
        public const int Transformer = 2;
        public const int Conductor = 3;
        public const int Season = 4;
        public const int Week = 5;
        public const int Component = 6;
        public const int LoadCategory = 7;
        /// <summary>The same code as LoadCategory.</summary>
        public const int Category = LoadCategory;
        public const int ProtectionRef = 8;
        public const int Time = 9;
    }

    public enum DessObjectType
    {
        Node,
        Line,
        Element,
        Reference
    }

    /// <summary>The role of a line in the network.</summary>
    public enum LineType
    {
        /// <summary>An ordinary conductor line.</summary>
        Normal,
        Switch,
        /// <summary>A winding branch of a power transformer.</summary>
        PowerTrans,
        /// <summary>The primary branch of a double-secondary power transformer.</summary>
        PowerTransPrimary,
        Regulator,
        Reactor,
        CenterTapped,
        Bypass,
        Tie,
        Transition,
        Virtual,
        LineSwitch
    }

    public enum LayerType
    {
        Undetermined,
        Primary,
        Secondary,
        Distribution,
        Transmission,
        Subtransmission,
        Underground,
        Ground,
        Neutral,
        ThreeWire,
        Two,
        Wiring3,
        Wiring4,
        Line
    }

    public enum SystemType
    {
        Detailed,
        Planning,
        Industrial,
        Transmission,
        Subtransmission,
        Continuous,
        ACSMARD,
        EMTP,
        Transient_Stability
    }

    /// <summary>How a capacitor bank is switched; stored as a number.</summary>
    public enum CapacitorControlType
    {
        Open,
        Closed,
        Voltage,
        Current,
        /// <summary>Power factor control.</summary>
        Power,
        Vars,
        Time
    }

    /// <summary>The unit of a load set's values.</summary>
    public enum LoadUnit
    {
        SeasonkWh,
        PeakAmps,
        PeakKVA,
        PeakKW
    }

    /// <summary>The kind of value a described property holds.</summary>
    public enum DescPropType
    {
        Boolean,
        Double,
        Enum,
        String,
        DessObject
    }

    /// <summary>
    /// The kind of a described object, as exclusive bits tested with &amp;; a system object's
    /// descriptor holds its kind together with DessObject.
    /// </summary>
    [Flags]
    public enum DescObjType
    {
        DessObject = 1,
        Node = 2,
        Line = 4,
        Element = 8,
        Reference = 16
    }
}

namespace RENVAREN.Detailed
{
    /// <summary>How a TCElement's curves make its points.</summary>
    public enum TCElementType
    {
        Unknown,
        /// <summary>A band between a lower and an upper point curve (e.g. fuse melt and clear).</summary>
        UpperLower,
        /// <summary>Point curves at several time dials, interpolated.</summary>
        DiscreteSet,
        /// <summary>An equation curve with a time dial.</summary>
        EquationSet,
        /// <summary>One point curve.</summary>
        Single
    }

    public enum ProtectionType
    {
        Fuse,
        Recloser,
        Relay,
        EtoO,
        ConductorDamage,
        TransformerDamage
    }
}
