// Stand-in for the WindowsFirewallHelper library, which no registry here serves. A plain
// replacement written from the project's callers (opening the server's port when it is shared on
// the network): it touches no real firewall and keeps the rules it is given in memory.
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using WindowsFirewallHelper.Addresses;

namespace WindowsFirewallHelper
{
    public enum FirewallAction
    {
        Allow,
        Block
    }

    public enum FirewallDirection
    {
        Inbound,
        Outbound
    }

    public sealed class FirewallProtocol
    {
        private FirewallProtocol(int protocolNumber, string name)
        {
            ProtocolNumber = protocolNumber;
            Name = name;
        }

        public static FirewallProtocol TCP { get; } = new FirewallProtocol(6, "TCP");

        public static FirewallProtocol UDP { get; } = new FirewallProtocol(17, "UDP");

        public int ProtocolNumber { get; }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public interface IFirewallRule
    {
        string Name { get; set; }
        FirewallAction Action { get; set; }
        ushort[] LocalPorts { get; set; }
        FirewallProtocol Protocol { get; set; }
        FirewallDirection Direction { get; set; }
        bool IsEnable { get; set; }
        IAddress[] RemoteAddresses { get; set; }
    }

    public class FirewallRule : IFirewallRule
    {
        public string Name { get; set; }
        public FirewallAction Action { get; set; }
        public ushort[] LocalPorts { get; set; } = new ushort[0];
        public FirewallProtocol Protocol { get; set; } = FirewallProtocol.TCP;
        public FirewallDirection Direction { get; set; } = FirewallDirection.Inbound;
        public bool IsEnable { get; set; } = true;
        public IAddress[] RemoteAddresses { get; set; } = { SingleIP.Any };
    }

    /// <summary>The rules in force; indexing by a name gives the first rule of that name, or null.</summary>
    public class FirewallRuleCollection : Collection<IFirewallRule>
    {
        public IFirewallRule this[string name]
        {
            get { return this.FirstOrDefault(r => r.Name == name); }
        }
    }

    public sealed class FirewallManager
    {
        private FirewallManager()
        {
        }

        public static FirewallManager Instance { get; } = new FirewallManager();

        public FirewallRuleCollection Rules { get; } = new FirewallRuleCollection();

        /// <summary>An enabled inbound rule for one local port from any address; not yet added to Rules.</summary>
        public IFirewallRule CreatePortRule(string name, FirewallAction action, ushort port, FirewallProtocol protocol)
        {
            return new FirewallRule { Name = name, Action = action, LocalPorts = new[] { port }, Protocol = protocol };
        }
    }
}

namespace WindowsFirewallHelper.Addresses
{
    /// <summary>An address a rule applies to.</summary>
    public interface IAddress
    {
    }

    public class SingleIP : IAddress
    {
        public SingleIP(IPAddress address)
        {
            Address = address;
        }

        /// <summary>Any address.</summary>
        public static SingleIP Any { get; } = new SingleIP(IPAddress.Any);

        public IPAddress Address { get; }

        public override string ToString()
        {
            return Address.Equals(IPAddress.Any) ? "*" : Address.ToString();
        }
    }
}
