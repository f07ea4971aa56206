namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;
    using System.ComponentModel;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        /// <summary>
        /// Completion notification for the contact lookup call. Adding and removing handlers takes
        /// no lock and is safe from several threads at once. Every other event in this class
        /// repeats this pattern against its own field.
        /// </summary>
        public event System.EventHandler<GetContactIDCompletedEventArgs> GetContactIDCompleted {
            add {
                // The field is read once before the loop. Later passes reuse the value returned by
                // CompareExchange rather than reading the field again, so each pass works from the
                // value the failed exchange actually saw.
                System.EventHandler<GetContactIDCompletedEventArgs> inverseMonitor = this.GetContactIDCompletedField;
                System.EventHandler<GetContactIDCompletedEventArgs> monitor;
                do {
                    // monitor is the value this pass expects to replace. inverseMonitor gets
                    // overwritten by the exchange, so the expected value has to be kept separately
                    // for the loop test.
                    monitor = inverseMonitor;
                    // Delegates are immutable, so Combine returns a new delegate and never alters
                    // monitor. A raise that already captured the old list keeps invoking exactly
                    // the old list. If monitor is null, Combine returns value. If value is null,
                    // it returns monitor, and the exchange then stores the same reference. Adding
                    // one handler twice puts it in the list twice, so it runs twice per
                    // completion.
                    System.EventHandler<GetContactIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetContactIDCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    // CompareExchange stores newMonitor only if the field still holds monitor, the
                    // value this pass was built from. It always returns what the field held just
                    // before the call. If another thread changed the field in between, nothing is
                    // written and the returned value starts the next pass. Without this check, one
                    // of two concurrent subscribers would overwrite the other's handler and lose
                    // it. Example: the field holds [A], and threads adding B and C both read [A].
                    // The first stores [A,B]. The second's exchange returns [A,B], which differs
                    // from [A], so it retries and stores [A,B,C].
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetContactIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                // The remove accessor uses the same lock-free retry as add. A removal racing with
                // an add on another thread cannot undo that add, because whichever exchange loses
                // rebuilds from the winner's value.
                System.EventHandler<GetContactIDCompletedEventArgs> inverseMonitor = this.GetContactIDCompletedField;
                System.EventHandler<GetContactIDCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    // Remove takes out the last occurrence of value's invocation list. If value is
                    // not present or is null, it returns monitor unchanged. Removing the only
                    // handler yields null, so the field can go back to empty. With a handler added
                    // twice, one removal leaves one copy, and it still runs once per completion.
                    System.EventHandler<GetContactIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetContactIDCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    // If the exchange fails, the next pass calls Remove again on the newer list. A
                    // handler another thread added meanwhile therefore survives, and value is
                    // still removed once.
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetContactIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for retrieving all data provider fields, using the same
        /// compare-and-retry subscription as above.
        /// </summary>
        public event System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> GetAllDataProviderFieldsCompleted {
            add {
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> inverseMonitor = this.GetAllDataProviderFieldsCompletedField;
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    // Combine builds a fresh delegate on each pass, so a failed pass discards its
                    // result without side effects and the retry starts clean.
                    System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> newMonitor = ((System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetAllDataProviderFieldsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> inverseMonitor = this.GetAllDataProviderFieldsCompletedField;
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> newMonitor = ((System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetAllDataProviderFieldsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for retrieving data provider fields. Subscription logic matches
        /// the other events. Only the field and argument type differ.
        /// </summary>
        public event System.EventHandler<GetDataProviderFieldsCompletedEventArgs> GetDataProviderFieldsCompleted {
            add {
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> inverseMonitor = this.GetDataProviderFieldsCompletedField;
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetDataProviderFieldsCompletedEventArgs> newMonitor = ((System.EventHandler<GetDataProviderFieldsCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> inverseMonitor = this.GetDataProviderFieldsCompletedField;
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetDataProviderFieldsCompletedEventArgs> newMonitor = ((System.EventHandler<GetDataProviderFieldsCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for field display information. Here too, concurrent adds and
        /// removes are all kept because each exchange retries until it wins.
        /// </summary>
        public event System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> GetDataProviderFieldDisplayInfoCompleted {
            add {
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> inverseMonitor = this.GetDataProviderFieldDisplayInfoCompletedField;
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldDisplayInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> inverseMonitor = this.GetDataProviderFieldDisplayInfoCompletedField;
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldDisplayInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for the optional parameter check, with the same thread-safe add
        /// and remove.
        /// </summary>
        public event System.EventHandler<IsOptionalParameterCompletedEventArgs> IsOptionalParameterCompleted {
            add {
                System.EventHandler<IsOptionalParameterCompletedEventArgs> inverseMonitor = this.IsOptionalParameterCompletedField;
                System.EventHandler<IsOptionalParameterCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<IsOptionalParameterCompletedEventArgs> newMonitor = ((System.EventHandler<IsOptionalParameterCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.IsOptionalParameterCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<IsOptionalParameterCompletedEventArgs> inverseMonitor = this.IsOptionalParameterCompletedField;
                System.EventHandler<IsOptionalParameterCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<IsOptionalParameterCompletedEventArgs> newMonitor = ((System.EventHandler<IsOptionalParameterCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.IsOptionalParameterCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for retrieving all parameters, with the same retry loop over its
        /// own field.
        /// </summary>
        public event System.EventHandler<GetAllEParametersCompletedEventArgs> GetAllEParametersCompleted {
            add {
                System.EventHandler<GetAllEParametersCompletedEventArgs> inverseMonitor = this.GetAllEParametersCompletedField;
                System.EventHandler<GetAllEParametersCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetAllEParametersCompletedEventArgs> newMonitor = ((System.EventHandler<GetAllEParametersCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetAllEParametersCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetAllEParametersCompletedEventArgs> inverseMonitor = this.GetAllEParametersCompletedField;
                System.EventHandler<GetAllEParametersCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetAllEParametersCompletedEventArgs> newMonitor = ((System.EventHandler<GetAllEParametersCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetAllEParametersCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for global parameters. Handlers added twice run twice, as with
        /// every event here.
        /// </summary>
        public event System.EventHandler<GetGlobalEParametersCompletedEventArgs> GetGlobalEParametersCompleted {
            add {
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> inverseMonitor = this.GetGlobalEParametersCompletedField;
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetGlobalEParametersCompletedEventArgs> newMonitor = ((System.EventHandler<GetGlobalEParametersCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalEParametersCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> inverseMonitor = this.GetGlobalEParametersCompletedField;
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetGlobalEParametersCompletedEventArgs> newMonitor = ((System.EventHandler<GetGlobalEParametersCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalEParametersCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for a single parameter lookup, with the same lock-free
        /// subscription.
        /// </summary>
        public event System.EventHandler<GetEParameterCompletedEventArgs> GetEParameterCompleted {
            add {
                System.EventHandler<GetEParameterCompletedEventArgs> inverseMonitor = this.GetEParameterCompletedField;
                System.EventHandler<GetEParameterCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetEParameterCompletedEventArgs> newMonitor = ((System.EventHandler<GetEParameterCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetEParameterCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetEParameterCompletedEventArgs> inverseMonitor = this.GetEParameterCompletedField;
                System.EventHandler<GetEParameterCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetEParameterCompletedEventArgs> newMonitor = ((System.EventHandler<GetEParameterCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetEParameterCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for submission approval. This event and the one below are
        /// separate, with separate fields and argument types. A handler on one is never called for
        /// the other.
        /// </summary>
        public event System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> ApproveForGALVADORBuildAndSubmissionCompleted {
            add {
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> inverseMonitor = this.ApproveForGALVADORBuildAndSubmissionCompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> newMonitor = ((System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmissionCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> inverseMonitor = this.ApproveForGALVADORBuildAndSubmissionCompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> newMonitor = ((System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmissionCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for the second approval call. It keeps its own handler list,
        /// apart from the event above.
        /// </summary>
        public event System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> ApproveForGALVADORBuildAndSubmission2Completed {
            add {
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> inverseMonitor = this.ApproveForGALVADORBuildAndSubmission2CompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> newMonitor = ((System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmission2CompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> inverseMonitor = this.ApproveForGALVADORBuildAndSubmission2CompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> newMonitor = ((System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmission2CompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for submission totals by submission ID, using the same
        /// compare-and-retry pattern.
        /// </summary>
        public event System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> GetSubmissionTotalsBySubmissionIDCompleted {
            add {
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> inverseMonitor = this.GetSubmissionTotalsBySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionTotalsBySubmissionIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> inverseMonitor = this.GetSubmissionTotalsBySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionTotalsBySubmissionIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for looking up submission info by friendly ID, with the same
        /// thread-safe subscription.
        /// </summary>
        public event System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> GetSubmissionInfoFromFriendlySubmissionIDCompleted {
            add {
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> inverseMonitor = this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> inverseMonitor = this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for looking up submission info from other details, with the same
        /// retry logic.
        /// </summary>
        public event System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> GetSubmissionInfoFromOtherInfoCompleted {
            add {
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> inverseMonitor = this.GetSubmissionInfoFromOtherInfoCompletedField;
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromOtherInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> inverseMonitor = this.GetSubmissionInfoFromOtherInfoCompletedField;
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromOtherInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for submission cancellation. Removing a handler while a
        /// completion is being raised does not stop that raise, because the raise uses the list it
        /// already captured.
        /// </summary>
        public event System.EventHandler<CancelSubmissionCompletedEventArgs> CancelSubmissionCompleted {
            add {
                System.EventHandler<CancelSubmissionCompletedEventArgs> inverseMonitor = this.CancelSubmissionCompletedField;
                System.EventHandler<CancelSubmissionCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<CancelSubmissionCompletedEventArgs> newMonitor = ((System.EventHandler<CancelSubmissionCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.CancelSubmissionCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<CancelSubmissionCompletedEventArgs> inverseMonitor = this.CancelSubmissionCompletedField;
                System.EventHandler<CancelSubmissionCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<CancelSubmissionCompletedEventArgs> newMonitor = ((System.EventHandler<CancelSubmissionCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.CancelSubmissionCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for liability sub-types, with the same subscription pattern.
        /// </summary>
        public event System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> GetLiabilitySubTypesCompleted {
            add {
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> inverseMonitor = this.GetLiabilitySubTypesCompletedField;
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> newMonitor = ((System.EventHandler<GetLiabilitySubTypesCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetLiabilitySubTypesCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> inverseMonitor = this.GetLiabilitySubTypesCompletedField;
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> newMonitor = ((System.EventHandler<GetLiabilitySubTypesCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetLiabilitySubTypesCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for script retrieval, with the same lock-free add and remove.
        /// </summary>
        public event System.EventHandler<GetScriptsCompletedEventArgs> GetScriptsCompleted {
            add {
                System.EventHandler<GetScriptsCompletedEventArgs> inverseMonitor = this.GetScriptsCompletedField;
                System.EventHandler<GetScriptsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetScriptsCompletedEventArgs> newMonitor = ((System.EventHandler<GetScriptsCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetScriptsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetScriptsCompletedEventArgs> inverseMonitor = this.GetScriptsCompletedField;
                System.EventHandler<GetScriptsCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetScriptsCompletedEventArgs> newMonitor = ((System.EventHandler<GetScriptsCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetScriptsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for filing info, with the same compare-and-retry subscription.
        /// </summary>
        public event System.EventHandler<GetFilingInfoCompletedEventArgs> GetFilingInfoCompleted {
            add {
                System.EventHandler<GetFilingInfoCompletedEventArgs> inverseMonitor = this.GetFilingInfoCompletedField;
                System.EventHandler<GetFilingInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetFilingInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetFilingInfoCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetFilingInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetFilingInfoCompletedEventArgs> inverseMonitor = this.GetFilingInfoCompletedField;
                System.EventHandler<GetFilingInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetFilingInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetFilingInfoCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetFilingInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for media filing submission info, with the same thread-safe
        /// handler list.
        /// </summary>
        public event System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> GetMediaFilingSubmissionInfoCompleted {
            add {
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> inverseMonitor = this.GetMediaFilingSubmissionInfoCompletedField;
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetMediaFilingSubmissionInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> inverseMonitor = this.GetMediaFilingSubmissionInfoCompletedField;
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetMediaFilingSubmissionInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// The handler type here is plain AsyncCompletedEventArgs with no derived result class.
        /// Subscribers get only the error, cancellation flag and user state, with no returned
        /// value. The add and remove logic is the same as for the typed events.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateBuiltMarriedSubmissionsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseMonitor = this.UpdateBuiltMarriedSubmissionsCompletedField;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    // A null value leaves the list unchanged, so subscribing null is a no-op
                    // rather than an error.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newMonitor = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.UpdateBuiltMarriedSubmissionsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> inverseMonitor = this.UpdateBuiltMarriedSubmissionsCompletedField;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    // Removing a handler that was never added returns the same delegate, so this
                    // loop ends after one pass and changes nothing.
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> newMonitor = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.UpdateBuiltMarriedSubmissionsCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for payment info, with the same lock-free subscription.
        /// </summary>
        public event System.EventHandler<GetPaymentInfoCompletedEventArgs> GetPaymentInfoCompleted {
            add {
                System.EventHandler<GetPaymentInfoCompletedEventArgs> inverseMonitor = this.GetPaymentInfoCompletedField;
                System.EventHandler<GetPaymentInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetPaymentInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetPaymentInfoCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetPaymentInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetPaymentInfoCompletedEventArgs> inverseMonitor = this.GetPaymentInfoCompletedField;
                System.EventHandler<GetPaymentInfoCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetPaymentInfoCompletedEventArgs> newMonitor = ((System.EventHandler<GetPaymentInfoCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetPaymentInfoCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
        
        /// <summary>
        /// Completion notification for the wage base lookup by jurisdiction and start date. The
        /// event name is used as it stands, and subscription works as in the events above.
        /// </summary>
        public event System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> GetWageBaseForJurisdicationAndStartDateCompleted {
            add {
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> inverseMonitor = this.GetWageBaseForJurisdicationAndStartDateCompletedField;
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> newMonitor = ((System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs>)(System.Delegate.Combine(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetWageBaseForJurisdicationAndStartDateCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
            remove {
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> inverseMonitor = this.GetWageBaseForJurisdicationAndStartDateCompletedField;
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> monitor;
                do {
                    monitor = inverseMonitor;
                    System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> newMonitor = ((System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs>)(System.Delegate.Remove(monitor, value)));
                    inverseMonitor = System.Threading.Interlocked.CompareExchange(ref this.GetWageBaseForJurisdicationAndStartDateCompletedField, newMonitor, monitor);
                }
                    while (((object)monitor != (object)inverseMonitor));
            }
        }
    }
}
#pragma warning restore 1591
