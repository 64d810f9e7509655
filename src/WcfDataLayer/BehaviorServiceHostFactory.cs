using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Description;
using System.Transactions;

namespace WcfDataLayer
{
    /// <summary>
    /// Hosts a service with the service behaviours given as attributes on its class, which Mono's
    /// ServiceHost leaves out. Named as the Factory of the .svc file; the tests host through it too.
    /// </summary>
    public class BehaviorServiceHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            // Mono does not implement the base method: the type is resolved here
            Type l_type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(constructorString)).First(t => t != null);
            return CreateServiceHost(l_type, baseAddresses);
        }

        protected override ServiceHost CreateServiceHost(Type serviceType, Uri[] baseAddresses)
        {
            ServiceHost l_host = base.CreateServiceHost(serviceType, baseAddresses);
            foreach (IServiceBehavior l_behavior in serviceType.GetCustomAttributes(true).OfType<IServiceBehavior>())
                if (!l_host.Description.Behaviors.Contains(l_behavior.GetType()))
                    l_host.Description.Behaviors.Add(l_behavior);
            // Mono's ServiceHost leaves an ambient transaction on the thread that opens it, which
            // would keep that thread's later database work from being committed
            l_host.Opened += (sender, args) => Transaction.Current = null;
            return l_host;
        }

        public ServiceHost Create(Type p_serviceType, params Uri[] p_baseAddresses)
        {
            return CreateServiceHost(p_serviceType, p_baseAddresses);
        }
    }
}
