using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// Marks a property of a cached remote adapter that the adapter reads from the remote
    /// instrument at regular intervals.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RegularUpdateAttribute : Attribute
    {
    }

    /// <summary>
    /// Client-side stand-in of a remote instrument that keeps the user interface off the wire.
    /// A daemon (MTA) thread gets the remote instrument and then, about once a second, reads every
    /// [RegularUpdate] property of the derived class from it into a cache; those properties return
    /// the cached value (GetValue). Void commands and property sets are queued and sent by the
    /// same thread in the order they were made (TriggerMethodCall, TriggerPropertySet). The
    /// instrument's identity, status and commands with a result go to the remote directly.
    /// </summary>
    public class CachedRemoteAdapter2 : IInstrumentBase2
    {
        private const int UpdateIntervalMs = 1000;
        private const int ReadyTimeoutMs = 15000;

        private static readonly Dictionary<MethodInfo, Func<object, object[], object>> callers = new Dictionary<MethodInfo, Func<object, object[], object>>();
        private readonly Dictionary<string, object> cache = new Dictionary<string, object>();
        private readonly Queue<KeyValuePair<MemberInfo, object[]>> calls = new Queue<KeyValuePair<MemberInfo, object[]>>();
        private readonly ManualResetEvent ready = new ManualResetEvent(false);
        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private readonly List<PropertyInfo> regular = new List<PropertyInfo>();
        private IInstrumentBase2 remote;
        private string instrumentId;
        private string name;
        private string productName;
        private bool waited;

        public CachedRemoteAdapter2()
        {
        }

        /// <summary>
        /// Starts the daemon thread that connects to the instrument (through Globals.Remote, or a
        /// new connection from the console arguments) and keeps the cache.
        /// </summary>
        public void Connect(string consoleArgs, string instrumentId)
        {
            this.instrumentId = instrumentId;
            Thread thread = new Thread(delegate() { Run(consoleArgs); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.MTA);
            thread.Name = "CachedRemoteAdapter " + instrumentId;
            thread.Start();
        }

        private void Run(string consoleArgs)
        {
            while (remote == null)
            {
                try
                {
                    IRemote system = Globals.Remote ?? new Connection().CreateRemoteSystem(consoleArgs);
                    IInstrumentBase instrument = system.GetRemoteInterface(instrumentId);
                    if (instrument != null)
                        OnInitialize(instrument);
                }
                catch (Exception e)
                {
                    TraceLog.WriteException(e, "CachedRemoteAdapter2");
                }
                if (remote == null)
                    Thread.Sleep(2000);
            }
            while (true)
            {
                Update();
                ready.Set();
                DateTime next = DateTime.Now.AddMilliseconds(UpdateIntervalMs);
                while (DateTime.Now < next)
                {
                    SendQueued();
                    TimeSpan left = next - DateTime.Now;
                    wake.WaitOne(left < TimeSpan.Zero ? TimeSpan.Zero : left);
                }
            }
        }

        /// <summary>
        /// Called on the daemon thread with the remote instrument: keeps it and finds the
        /// [RegularUpdate] properties.
        /// </summary>
        protected virtual void OnInitialize(IInstrumentBase iRemote)
        {
            foreach (PropertyInfo p in GetType().GetProperties())
                if (p.IsDefined(typeof(RegularUpdateAttribute), true))
                    regular.Add(p);
            if (productName != null)
                ((IInstrumentBase2)iRemote).ProductName = productName;
            name = iRemote.Name;
            remote = (IInstrumentBase2)iRemote;
        }

        /// <summary>
        /// The interface member of the remote instrument with this name (and this many
        /// parameters for a method).
        /// </summary>
        private MemberInfo RemoteMember(string name, int parameters)
        {
            foreach (Type i in GetType().GetInterfaces())
            {
                if (parameters < 0)
                {
                    PropertyInfo p = i.GetProperty(name);
                    if (p != null)
                        return p;
                }
                else
                    foreach (MethodInfo m in i.GetMethods())
                        if (m.Name == name && m.GetParameters().Length == parameters)
                            return m;
            }
            return null;
        }

        /// <summary>
        /// Calls the interface method on the remote instrument as compiled code does. (Calling a
        /// one-way method of a remoting proxy through MethodInfo.Invoke leaves its connection out
        /// of step under Mono.)
        /// </summary>
        private object Call(MethodInfo method, params object[] args)
        {
            Func<object, object[], object> caller;
            lock (callers)
            {
                if (!callers.TryGetValue(method, out caller))
                {
                    ParameterExpression target = Expression.Parameter(typeof(object)), values = Expression.Parameter(typeof(object[]));
                    ParameterInfo[] parameters = method.GetParameters();
                    Expression[] arguments = new Expression[parameters.Length];
                    for (int i = 0; i < parameters.Length; i++)
                        arguments[i] = Expression.Convert(Expression.ArrayIndex(values, Expression.Constant(i)), parameters[i].ParameterType);
                    Expression call = Expression.Call(Expression.Convert(target, method.DeclaringType), method, arguments);
                    Expression body = method.ReturnType == typeof(void) ? Expression.Block(call, Expression.Constant(null)) : (Expression)Expression.Convert(call, typeof(object));
                    callers[method] = caller = Expression.Lambda<Func<object, object[], object>>(body, target, values).Compile();
                }
            }
            return caller(remote, args);
        }

        private void Update()
        {
            foreach (PropertyInfo p in regular)
            {
                object value = null;
                try { value = Call(((PropertyInfo)RemoteMember(p.Name, -1)).GetGetMethod()); }
                catch (Exception) { }
                lock (cache)
                    cache[p.Name] = value;
            }
        }

        private void SendQueued()
        {
            while (true)
            {
                KeyValuePair<MemberInfo, object[]> call;
                lock (calls)
                {
                    if (calls.Count == 0)
                        return;
                    call = calls.Dequeue();
                }
                try
                {
                    Call(call.Key is PropertyInfo ? ((PropertyInfo)call.Key).GetSetMethod() : (MethodInfo)call.Key, call.Value);
                }
                catch (Exception e)
                {
                    TraceLog.WriteException(e, "CachedRemoteAdapter2." + call.Key.Name);
                }
            }
        }

        private void Enqueue(MemberInfo member, object[] args)
        {
            lock (calls)
                calls.Enqueue(new KeyValuePair<MemberInfo, object[]>(member, args));
            wake.Set();
        }

        /// <summary>
        /// Waits for the first update, the first time only.
        /// </summary>
        private void WaitReady()
        {
            if (waited)
                return;
            ready.WaitOne(ReadyTimeoutMs);
            waited = true;
        }

        /// <summary>
        /// The cached value of the calling [RegularUpdate] property.
        /// </summary>
        protected T GetValue<T>([CallerMemberName] string property = null)
        {
            WaitReady();
            object value;
            lock (cache)
                cache.TryGetValue(property, out value);
            return value is T ? (T)value : default(T);
        }

        /// <summary>
        /// Queues setting the calling property of the remote instrument; the cache keeps the old
        /// value until the next update.
        /// </summary>
        protected void TriggerPropertySet(object value, [CallerMemberName] string property = null)
        {
            Enqueue(RemoteMember(property, -1), new object[] { value });
        }

        /// <summary>
        /// Queues a call of the remote method of the calling method's name with these arguments
        /// (in declaration order).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void TriggerMethodCall(params object[] args)
        {
            Enqueue(RemoteMember(new StackFrame(1).GetMethod().Name, args.Length), args);
        }

        private IInstrumentBase2 Connected
        {
            get
            {
                WaitReady();
                return remote;
            }
        }

        #region IInstrumentBase
        public string Name
        {
            get
            {
                WaitReady();
                return name ?? instrumentId;
            }
        }

        [RegularUpdate]
        public string StatusXml
        {
            get { return GetValue<string>(); }
        }

        [RegularUpdate]
        public bool IsOnLine
        {
            get { return GetValue<bool>(); }
        }

        [RegularUpdate]
        public bool IsAvailable
        {
            get { return GetValue<bool>(); }
        }

        [RegularUpdate]
        public bool IsExclusive
        {
            get { return GetValue<bool>(); }
        }

        [RegularUpdate]
        public bool IsIdle
        {
            get { return GetValue<bool>(); }
        }

        public string SerialNumber
        {
            get { return Connected.SerialNumber; }
        }

        public string ConfigurationXml
        {
            get { return Connected.ConfigurationXml; }
        }

        /// <summary>
        /// The product name is given to the instrument once it is connected.
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set
            {
                productName = value;
                if (remote != null)
                    TriggerPropertySet(value);
            }
        }

        public bool DoCommand(string xml)
        {
            return Connected.DoCommand(xml);
        }

        public bool DoCommand(string xml, out string reply)
        {
            return Connected.DoCommand(xml, out reply);
        }

        public void ResetInstrument()
        {
            TriggerMethodCall();
        }
        #endregion
    }
}
