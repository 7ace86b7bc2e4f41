/*
 * Runs a background worker that starts a configured number of Kafka consumer tasks on one topic
 * and buffers each received message value in a concurrent queue, which GetData drains one item at
 * a time. Initialize must run once before Start, since it wires the DoWork and completion
 * handlers. Cancel cancels the shared token that unblocks every Consume call and can wait on the
 * completion event. A consumer failure ends the run and shows up as HasError. Each consumer
 * connects plainly, through an ini file, or to AWS MSK with OAuth bearer tokens built from the
 * configured keys.
 */
using Amazon.Runtime;
using Confluent.Kafka;
using Microsoft.Extensions.Configuration;
using PelneRex.Plugins.Exceptions;
using PelneRex.Resonance.Web.Shared.Queues;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PelneRex.Resonance.KafkaQueueAccess
{
    internal class KafkaQueueConsumerWorker
    {
        /// <summary>
        /// Messages from all consumer tasks land here, and reads take from the front; nothing
        /// bounds its size.
        /// </summary>
        private readonly ConcurrentQueue<string> _queue = new ConcurrentQueue<string>();
        private readonly BackgroundWorker _worker = new BackgroundWorker();
        /// <summary>
        /// Set in the finally of each consumer task; Cancel with isWait blocks on it.
        /// </summary>
        private readonly AutoResetEvent _completedEvent = new AutoResetEvent(false);
        /// <summary>
        /// Not readonly because Start replaces it after a cancellation, since a cancelled token
        /// source cannot be reset.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();

        private readonly KafkaQueueConfig _config;
        private readonly AwsMskAuthTokenGenerator _mskAuthTokenGenerator;

        private readonly string _queuePath;
        private readonly string _groupId;

        private bool _hasError;
        private bool _isCancelled;
        /// <summary>
        /// Copied from config by each MSK consumer task and read by OauthCallback whenever the
        /// client asks for a token.
        /// </summary>
        private string _accessKey;
        private string _secretKey;
        private global::Amazon.RegionEndpoint _regionEndpoint;

        public KafkaQueueConsumerWorker(string queuePath, string groupId, KafkaQueueConfig config)
        {
            _queuePath = queuePath;
            _groupId = groupId;

            _config = config;

            if (_config.UseAwsMsk)
            {
                _mskAuthTokenGenerator = new AwsMskAuthTokenGenerator();
            }
        }

        /// <summary>
        /// Must run once before Start; a second call subscribes the handlers again, so DoWork would
        /// run twice on each start.
        /// </summary>
        public void Initialize()
        {
            _worker.DoWork += _Worker_DoWork;
            _worker.RunWorkerCompleted += _Worker_RunWorkerCompleted;
            _worker.WorkerSupportsCancellation = true;
        }

        public void Start()
        {
            // RunWorkerAsync throws while the worker is running, so a second Start is ignored.
            if (_worker.IsBusy)
            {
                return;
            }

            _hasError = false;
            if (_cts.IsCancellationRequested)
            {
                _cts.Dispose();
                _cts = new CancellationTokenSource();
            }
            _worker.RunWorkerAsync();
        }

        public void Cancel(bool isWait = false)
        {
            // When nothing is running there is nothing to cancel and no completion signal to wait
            // for.
            if (!_worker.IsBusy)
            {
                return;
            }

            // Makes each blocked Consume throw OperationCanceledException, which ends every
            // consumer task.
            _cts.Cancel();

            if (isWait)
            {
                _completedEvent.WaitOne();
            }
        }

        public bool IsCancelled()
        {
            return _isCancelled;
        }

        public bool HasError()
        {
            return _hasError;
        }

        public string GetData()
        {
            if (!_queue.TryDequeue(out var data))
            {
                return null;
            }
            return data;
        }


        /// <summary>
        /// Runs on the background worker's thread: it starts the consumer tasks, polls every 100 ms
        /// until all of them finish, and rethrows their combined failure so the completion handler
        /// records it.
        /// </summary>
        private void _Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            _hasError = false;

            var worker = (BackgroundWorker)sender;
            var taskCancellationTokenSource = new CancellationTokenSource();
            // With NumberOfConsumers at 0 the list stays empty, Task.WhenAll of it is already
            // complete, and DoWork returns at once.
            var tasks = new List<Task>();

            // Add fixed number of consumers
            for (int i = 0; i < _config.NumberOfConsumers; i++)
            {
                // Each task runs InitiateConsumers, which holds its pool thread in a consume loop;
                // all tasks share one token source that exists only for this run.
                var task = Task.Run(() => InitiateConsumers(taskCancellationTokenSource.Token) // cancellation token for task
                , taskCancellationTokenSource.Token);
                tasks.Add(task);
            }

            // Wait for consumers to finish
            while (!Task.WhenAll(tasks).IsCompleted)
            {
                // Cancellation requested on the background worker
                if (worker.CancellationPending)
                {
                    // signal to all consumers that queue is being cancelled
                    taskCancellationTokenSource.Cancel();
                }
                // Polling keeps DoWork from returning while consumers run, so IsBusy stays true
                // and Cancel still acts.
                Thread.Sleep(100);
            }

            // Consumer failures are rethrown so that RunWorkerCompleted sees them.
            var consumerError = Task.WhenAll(tasks).Exception;
            if (consumerError != null)
            {
                // The AggregateException thrown here reaches the completion handler as e.Error.
                throw consumerError;
            }
        }

        /// <summary>
        /// The consume loop runs inside this call, so the returned Task is already completed and
        /// the work happens on the Task.Run thread.
        /// </summary>
        private Task InitiateConsumers(CancellationToken cancellationToken)
        {
            // Base settings for the plain and MSK paths; the ini path builds its own settings and
            // keeps only the group id and offset reset from these.
            var consumerConfig = new ConsumerConfig
            {
                GroupId = _groupId,
                BootstrapServers = _config.BootstrapServers,
                AutoOffsetReset = AutoOffsetReset.Earliest
            };

            ConsumerBuilder<string, string> consumerBuilder;
            IConsumer<string, string> consumer;

            if (_config.UseAwsMsk)
            {
                // A value that matches no case maps to us-east-1.
                var region = KafkaQueueInstance.GetRegionEndpoint((RegionEndpointEnum)_config.MskRegionEndpoint);

                consumerConfig.SecurityProtocol = SecurityProtocol.SaslSsl;
                consumerConfig.SaslMechanism = SaslMechanism.OAuthBearer;

                // Required to support oauth_cb , otherwise oauth_cb won't be called with EnableAutoOffsetStore = true ..
                consumerConfig.EnableAutoOffsetStore = false;

                // These fields are shared by all consumer tasks; each task writes the same values
                // from config.
                _accessKey = _config.AccessKey;
                _secretKey = _config.SecretKey;
                _regionEndpoint = region;

                consumerBuilder = new ConsumerBuilder<string, string>(consumerConfig)
                                                .SetOAuthBearerTokenRefreshHandler(OauthCallback);
            }
            else if (!string.IsNullOrEmpty(_config.IniFilePath))
            {
                // The exception ends this task and, through WhenAll, the whole run, which sets
                // HasError.
                if (!File.Exists(_config.IniFilePath))
                {
                    throw new KafkaPelneRexException($"Kafka consumer '{_config.IniFilePath}' ini file does not exists");
                }

                // DirectoryInfo is used only to split the path, so "/etc/kafka/client.ini" gives
                // base path "/etc/kafka" and file "client.ini"; a file at the root falls back to
                // the root name.
                var fileInfo = new DirectoryInfo(_config.IniFilePath);
                var basePath = fileInfo.Parent?.ToString() ?? fileInfo.Root.Name;
                var fileName = fileInfo.Name;

                var kafkaConfiguration = new ConfigurationBuilder()
                    .SetBasePath(basePath)
                    .AddIniFile(fileName)
                    .Build();

                // These override any group.id and auto.offset.reset in the file, so the worker's
                // group id and earliest start win.
                kafkaConfiguration["group.id"] = _groupId;
                kafkaConfiguration["auto.offset.reset"] = "earliest";


                // Every key from the ini file, as flattened by the configuration system, becomes a
                // consumer property.
                consumerBuilder = new ConsumerBuilder<string, string>(kafkaConfiguration.AsEnumerable());
            }
            else
            {
                consumerBuilder = new ConsumerBuilder<string, string>(consumerConfig);
            }

            consumer = consumerBuilder.Build();

            try
            {
                consumer.Subscribe(_queuePath);

                while (true)
                {
                    // Consume blocks until a message arrives or _cts is cancelled; the per-run
                    // token is checked only after a message, so a consumer waiting on an idle
                    // topic stops only through Cancel.
                    var consumeResult = consumer.Consume(_cts.Token);
                    var data = consumeResult?.Message?.Value;

                    if (_config.UseAwsMsk)
                    {
                        // Auto offset store is off for MSK, so each consumed offset is stored here
                        // before the value is buffered.
                        consumer.StoreOffset(consumeResult);
                    }

                    // Messages with a null value are not buffered.
                    if (data != null)
                    {
                        _queue.Enqueue(data);
                    }

                    // Stop once the background worker has signalled cancellation to the consumers
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }
                }

                // Reached only through the break on the per-run token.
                _isCancelled = true;

            }
            catch (OperationCanceledException)
            {
                // Closes the consumer first so it leaves its group before the finally disposes it.
                consumer.Close();

                // Cancelled through Cancel
                if (_cts.IsCancellationRequested)
                {
                    _isCancelled = true;
                }
                else
                {
                    throw;
                }
            }
            finally
            {
                // Communicate to Cancel waitOne, now we are done
                _completedEvent.Set();

                // Disposal runs after the event is set, so a waiting Cancel can return while
                // consumers are still being disposed.
                consumer?.Dispose();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// A thrown consumer failure arrives here as e.Error and stays recorded until the next
        /// Start or DoWork clears it.
        /// </summary>
        private void _Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                _hasError = true;
            }
        }

        /// <summary>
        /// Declared async void to fit the void refresh handler; a token built from the stored keys
        /// and region is set with its expiry, and any failure is reported to the client rather than
        /// thrown.
        /// </summary>
        private async void OauthCallback(IClient client, string cfg)
        {
            try
            {
                var (token, expiry) = await _mskAuthTokenGenerator.GenerateAuthTokenFromCredentialsProviderAsync(
                    () => new BasicAWSCredentials(_accessKey, _secretKey),
                    _regionEndpoint);

                // The principal name is a fixed string, and no extensions are sent.
                client.OAuthBearerSetToken(token, expiry, "DummyPrincipal", null);
            }
            catch (Exception ex)
            {
                client.OAuthBearerSetTokenFailure(ex.ToString());
            }
        }
    }
}
