/*
 * Gives the web-service client twenty-one public events, each with hand-written add and remove
 * accessors over its own delegate field. Every accessor runs the same loop: it reads the field,
 * builds a new delegate with Delegate.Combine or Delegate.Remove, and publishes it with
 * Interlocked.CompareExchange, retrying whenever another thread changed the field first. No lock
 * is taken and no state is shared between events, so subscribing to one never touches another's
 * list. Any thread that later reads a field gets either the list before a change or the list after
 * it, never a mix of the two.
 */
namespace Syvetix.GALVADOR.GALVADORCommon.GALVADORWebServiceSpace {
    using System;
    using System.ComponentModel;
    
    
    public partial class GALVADORWebServiceClient : System.ServiceModel.ClientBase<GALVADORWebService>, GALVADORWebService {
        
        /// <summary>
        /// Handlers registered here take GetContactIDCompletedEventArgs, and these accessors decide
        /// how concurrent subscribe and unsubscribe calls merge into one stored delegate. Every
        /// other event in this class repeats these two loops and differs only in its field and
        /// argument type, so a change to the pattern here has to be copied to each of them.
        /// </summary>
        public event System.EventHandler<GetContactIDCompletedEventArgs> GetContactIDCompleted {
            add {
                // The field is read once, with no fence. A stale value does no harm: the exchange
                // compares against the live field, fails, and returns the fresh value, and the
                // next pass uses that.
                System.EventHandler<GetContactIDCompletedEventArgs> current = this.GetContactIDCompletedField;
                // This is declared outside the do block because a do-while condition cannot see
                // variables declared inside the body, and the loop test needs this one.
                System.EventHandler<GetContactIDCompletedEventArgs> expected;
                // The loop ends only when the exchange returned the very reference this pass
                // started from, which means its write took effect. The test casts to object so
                // that it compares references. Delegate == compares invocation lists by value, so
                // a list that another thread rebuilt with the same handlers, for example by
                // removing and re-adding A, would look equal even though the exchange refused the
                // write. The new handler would then be dropped with no error.
                do {
                    // expected is the value this pass expects to replace. current gets
                    // overwritten by the exchange, so the expected value has to be kept separately
                    // for the loop test.
                    expected = current;
                    // Delegates are immutable, so Combine returns a new delegate and never alters
                    // expected. A raise that already captured the old list keeps invoking exactly
                    // the old list. If expected is null, Combine returns value. If value is null,
                    // it returns expected, and the exchange then stores the same reference. Adding
                    // one handler twice puts it in the list twice, so it runs twice per
                    // completion.
                    System.EventHandler<GetContactIDCompletedEventArgs> updated = ((System.EventHandler<GetContactIDCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // CompareExchange stores updated only if the field still holds expected, the
                    // value this pass was built from. It always returns what the field held just
                    // before the call. If another thread changed the field in between, nothing is
                    // written and the returned value starts the next pass. Without this check, one
                    // of two concurrent subscribers would overwrite the other's handler and lose
                    // it. Example: the field holds [A], and threads adding B and C both read [A].
                    // The first stores [A,B]. The second's exchange returns [A,B], which differs
                    // from [A], so it retries and stores [A,B,C].
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetContactIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            // Unsubscribing uses the same retry loop as add, so a removal that races with an
            // addition or another removal is redone on the fresh list instead of undoing the other
            // change. Example: the field holds [A,B], one thread removes A and another adds C. If
            // the add lands first, the removal's exchange fails, so it rebuilds from [A,B,C] and
            // stores [B,C].
            remove {
                System.EventHandler<GetContactIDCompletedEventArgs> current = this.GetContactIDCompletedField;
                System.EventHandler<GetContactIDCompletedEventArgs> expected;
                do {
                    // Removing a handler that was never added gives back the same reference, so
                    // the exchange rewrites what was already there and the loop ends after one
                    // pass with nothing changed.
                    expected = current;
                    // Remove takes out the last occurrence of value's invocation list. If value is
                    // not present or is null, it returns expected unchanged. Removing the only
                    // handler yields null, so the field can go back to empty. With a handler added
                    // twice, one removal leaves one copy, and it still runs once per completion.
                    System.EventHandler<GetContactIDCompletedEventArgs> updated = ((System.EventHandler<GetContactIDCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    // Interlocked.CompareExchange acts as a full memory barrier, so any thread
                    // that reads the field after a successful removal sees the shortened list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetContactIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This event keeps its own delegate field, so handlers added here are never reached
        /// through any other event of this client. Each client instance also has its own field, so
        /// a handler added on one instance is not stored on another.
        /// </summary>
        public event System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> GetAllDataProviderFieldsCompleted {
            add {
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> current = this.GetAllDataProviderFieldsCompletedField;
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // If value is itself a multicast delegate, Combine appends its whole
                    // invocation list in order. For example, [A] combined with [B,C] gives
                    // [A,B,C], and invoking that delegate runs A, then B, then C.
                    System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> updated = ((System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetAllDataProviderFieldsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> current = this.GetAllDataProviderFieldsCompletedField;
                System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // When value carries several handlers, Remove matches them only as one
                    // contiguous run, taking the last such run. From [A,B,C], removing [B,C]
                    // leaves [A], while removing [A,C] finds no such run and returns the list
                    // unchanged.
                    System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs> updated = ((System.EventHandler<GetAllDataProviderFieldsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetAllDataProviderFieldsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This event is separate from GetAllDataProviderFieldsCompleted and has its own field, so
        /// a handler meant for both has to be added to each.
        /// </summary>
        public event System.EventHandler<GetDataProviderFieldsCompletedEventArgs> GetDataProviderFieldsCompleted {
            add {
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> current = this.GetDataProviderFieldsCompletedField;
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Both arguments have the same delegate type, so the cast on Combine's result
                    // always succeeds. Combine throws ArgumentException only for mismatched
                    // delegate types, and these typed parameters rule that out.
                    System.EventHandler<GetDataProviderFieldsCompletedEventArgs> updated = ((System.EventHandler<GetDataProviderFieldsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> current = this.GetDataProviderFieldsCompletedField;
                System.EventHandler<GetDataProviderFieldsCompletedEventArgs> expected;
                do {
                    expected = current;
                    // A handler matches when its target and method are equal. A fresh delegate
                    // built from the same instance method removes the earlier one, but a lambda
                    // written out a second time compiles to a different method and matches
                    // nothing.
                    System.EventHandler<GetDataProviderFieldsCompletedEventArgs> updated = ((System.EventHandler<GetDataProviderFieldsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// The accessors never look at GetDataProviderFieldDisplayInfoCompletedEventArgs or any
        /// other argument. They only manage which handlers are stored.
        /// </summary>
        public event System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> GetDataProviderFieldDisplayInfoCompleted {
            add {
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> current = this.GetDataProviderFieldDisplayInfoCompletedField;
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> expected;
                do {
                    // Under heavy contention this loop can run several passes. Each failed pass
                    // throws away the delegate it built, and no thread ever waits on a lock.
                    expected = current;
                    System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> updated = ((System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldDisplayInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> current = this.GetDataProviderFieldDisplayInfoCompletedField;
                System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> expected;
                do {
                    // A handler added twice loses one copy per removal, so it takes two remove
                    // calls before it stops running.
                    expected = current;
                    System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs> updated = ((System.EventHandler<GetDataProviderFieldDisplayInfoCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetDataProviderFieldDisplayInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// A subscriber that never unsubscribes stays referenced from this client's delegate field,
        /// because a delegate holds its target object. Removing the handler through this accessor
        /// is what lets that target go.
        /// </summary>
        public event System.EventHandler<IsOptionalParameterCompletedEventArgs> IsOptionalParameterCompleted {
            add {
                System.EventHandler<IsOptionalParameterCompletedEventArgs> current = this.IsOptionalParameterCompletedField;
                System.EventHandler<IsOptionalParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Adding null changes nothing: Combine returns expected, the exchange writes
                    // back the same reference, and the loop exits on the first pass unless another
                    // thread got in between.
                    System.EventHandler<IsOptionalParameterCompletedEventArgs> updated = ((System.EventHandler<IsOptionalParameterCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.IsOptionalParameterCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<IsOptionalParameterCompletedEventArgs> current = this.IsOptionalParameterCompletedField;
                System.EventHandler<IsOptionalParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    // When the last remaining handler is removed, Remove returns null, and the
                    // field is empty just as it was before any subscription.
                    System.EventHandler<IsOptionalParameterCompletedEventArgs> updated = ((System.EventHandler<IsOptionalParameterCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.IsOptionalParameterCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Handlers for GetAllEParametersCompletedEventArgs live in this event's own field,
        /// independent of the GetGlobalEParametersCompleted and GetEParameterCompleted lists
        /// declared after it.
        /// </summary>
        public event System.EventHandler<GetAllEParametersCompletedEventArgs> GetAllEParametersCompleted {
            add {
                System.EventHandler<GetAllEParametersCompletedEventArgs> current = this.GetAllEParametersCompletedField;
                System.EventHandler<GetAllEParametersCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Combine never modifies expected, so a pass that loses the race leaves
                    // nothing behind. The next pass recomputes from the value the exchange
                    // returned.
                    System.EventHandler<GetAllEParametersCompletedEventArgs> updated = ((System.EventHandler<GetAllEParametersCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetAllEParametersCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetAllEParametersCompletedEventArgs> current = this.GetAllEParametersCompletedField;
                System.EventHandler<GetAllEParametersCompletedEventArgs> expected;
                do {
                    expected = current;
                    // Remove searches from the end of the list. With [A,B,A], removing A gives
                    // [A,B], which keeps the first copy in its place.
                    System.EventHandler<GetAllEParametersCompletedEventArgs> updated = ((System.EventHandler<GetAllEParametersCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetAllEParametersCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Like every event in this class, this one has accessors that take no lock, so holding a
        /// lock on this client elsewhere does not serialize subscriptions.
        /// </summary>
        public event System.EventHandler<GetGlobalEParametersCompletedEventArgs> GetGlobalEParametersCompleted {
            add {
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> current = this.GetGlobalEParametersCompletedField;
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> expected;
                do {
                    expected = current;
                    // If two threads add the same handler at the same moment, the retry keeps both
                    // additions, and the handler ends up in the list twice.
                    System.EventHandler<GetGlobalEParametersCompletedEventArgs> updated = ((System.EventHandler<GetGlobalEParametersCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalEParametersCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> current = this.GetGlobalEParametersCompletedField;
                System.EventHandler<GetGlobalEParametersCompletedEventArgs> expected;
                do {
                    expected = current;
                    // The result here is always a list that is the same as or shorter than
                    // expected. A pass never adds handlers, even when it retries after a
                    // concurrent add.
                    System.EventHandler<GetGlobalEParametersCompletedEventArgs> updated = ((System.EventHandler<GetGlobalEParametersCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalEParametersCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Each successful add appends to the end of the stored list, so handlers run in the order
        /// in which their add calls won the exchange. Under contention that can differ from the
        /// order in which the calls began.
        /// </summary>
        public event System.EventHandler<GetEParameterCompletedEventArgs> GetEParameterCompleted {
            add {
                System.EventHandler<GetEParameterCompletedEventArgs> current = this.GetEParameterCompletedField;
                System.EventHandler<GetEParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetEParameterCompletedEventArgs> updated = ((System.EventHandler<GetEParameterCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetEParameterCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetEParameterCompletedEventArgs> current = this.GetEParameterCompletedField;
                System.EventHandler<GetEParameterCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetEParameterCompletedEventArgs> updated = ((System.EventHandler<GetEParameterCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    // A removal made while a delegate already read from the field is being invoked
                    // does not stop that invocation, because the reader holds the old immutable
                    // list. The removed handler is skipped only from the next read of the field
                    // onward.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetEParameterCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This event has its own field, separate from
        /// ApproveForGALVADORBuildAndSubmission2Completed below, so subscribing to one does not
        /// subscribe to the other.
        /// </summary>
        public event System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> ApproveForGALVADORBuildAndSubmissionCompleted {
            add {
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> current = this.ApproveForGALVADORBuildAndSubmissionCompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> updated = ((System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // The exchange swaps the reference in one atomic step, so a reader of the
                    // field never sees a list that is only partly built.
                    current = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmissionCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> current = this.ApproveForGALVADORBuildAndSubmissionCompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs> updated = ((System.EventHandler<ApproveForGALVADORBuildAndSubmissionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmissionCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// The handler type here is built on
        /// ApproveForGALVADORBuildAndSubmission2CompletedEventArgs, a different delegate type from
        /// the event above. A delegate object made for one cannot be passed to the other's add
        /// accessor.
        /// </summary>
        public event System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> ApproveForGALVADORBuildAndSubmission2Completed {
            add {
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> current = this.ApproveForGALVADORBuildAndSubmission2CompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> updated = ((System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmission2CompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> current = this.ApproveForGALVADORBuildAndSubmission2CompletedField;
                System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> expected;
                do {
                    expected = current;
                    // Remove matches on the delegate type as well as target and method, so only
                    // delegates of this event's handler type can ever be found in this list.
                    System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs> updated = ((System.EventHandler<ApproveForGALVADORBuildAndSubmission2CompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.ApproveForGALVADORBuildAndSubmission2CompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// The same lock-free accessors are used here, over the field for
        /// GetSubmissionTotalsBySubmissionIDCompletedEventArgs handlers. An add followed by a
        /// matching remove brings the field back to the list it held before.
        /// </summary>
        public event System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> GetSubmissionTotalsBySubmissionIDCompleted {
            add {
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> current = this.GetSubmissionTotalsBySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // If this exchange fails, the pass's only visible effect is the refreshed
                    // current value, so retrying is free of side effects.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionTotalsBySubmissionIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> current = this.GetSubmissionTotalsBySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionTotalsBySubmissionIDCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionTotalsBySubmissionIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This event and GetSubmissionInfoFromOtherInfoCompleted below each keep their own handler
        /// list, even though both argument types name submission info.
        /// </summary>
        public event System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> GetSubmissionInfoFromFriendlySubmissionIDCompleted {
            add {
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> current = this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // Because the exchange returns the field's prior value whether or not it
                    // wrote, one call both tests and reports, and no second read of the field is
                    // needed before retrying.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> current = this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField;
                System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionInfoFromFriendlySubmissionIDCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromFriendlySubmissionIDCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// The accessors keep the same rules here. Null or absent handlers are accepted silently on
        /// both add and remove, and neither accessor throws for them.
        /// </summary>
        public event System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> GetSubmissionInfoFromOtherInfoCompleted {
            add {
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> current = this.GetSubmissionInfoFromOtherInfoCompletedField;
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromOtherInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            // Removing and adding the same handler from two threads at once can end with it
            // present or absent, depending on which exchange lands last. Neither change is lost,
            // since each one is applied to the other's result.
            remove {
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> current = this.GetSubmissionInfoFromOtherInfoCompletedField;
                System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs> updated = ((System.EventHandler<GetSubmissionInfoFromOtherInfoCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetSubmissionInfoFromOtherInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Because the accessors are explicit, the event name cannot be invoked directly even
        /// inside this class. Raising it means reading CancelSubmissionCompletedField and invoking
        /// that delegate.
        /// </summary>
        public event System.EventHandler<CancelSubmissionCompletedEventArgs> CancelSubmissionCompleted {
            add {
                System.EventHandler<CancelSubmissionCompletedEventArgs> current = this.CancelSubmissionCompletedField;
                System.EventHandler<CancelSubmissionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CancelSubmissionCompletedEventArgs> updated = ((System.EventHandler<CancelSubmissionCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // Two concurrent adds that both start from null both build single-handler
                    // delegates. Only one exchange succeeds, and the other retries from that
                    // result and stores the two-handler list.
                    current = System.Threading.Interlocked.CompareExchange(ref this.CancelSubmissionCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<CancelSubmissionCompletedEventArgs> current = this.CancelSubmissionCompletedField;
                System.EventHandler<CancelSubmissionCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<CancelSubmissionCompletedEventArgs> updated = ((System.EventHandler<CancelSubmissionCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.CancelSubmissionCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Handlers for GetLiabilitySubTypesCompletedEventArgs are stored here. The accessor pair
        /// follows the same read, build, exchange and compare steps as every other event in this
        /// class.
        /// </summary>
        public event System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> GetLiabilitySubTypesCompleted {
            add {
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> current = this.GetLiabilitySubTypesCompletedField;
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> updated = ((System.EventHandler<GetLiabilitySubTypesCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetLiabilitySubTypesCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> current = this.GetLiabilitySubTypesCompletedField;
                System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetLiabilitySubTypesCompletedEventArgs> updated = ((System.EventHandler<GetLiabilitySubTypesCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetLiabilitySubTypesCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// The list for this event starts empty until the first add succeeds, and it can return to
        /// empty after removals, so code reading the field has to allow for null.
        /// </summary>
        public event System.EventHandler<GetScriptsCompletedEventArgs> GetScriptsCompleted {
            add {
                System.EventHandler<GetScriptsCompletedEventArgs> current = this.GetScriptsCompletedField;
                System.EventHandler<GetScriptsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetScriptsCompletedEventArgs> updated = ((System.EventHandler<GetScriptsCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // The new delegate is published only through this exchange. Nothing between
                    // reading the field and this call writes to it, so an abandoned pass never
                    // leaves a partial update.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetScriptsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetScriptsCompletedEventArgs> current = this.GetScriptsCompletedField;
                System.EventHandler<GetScriptsCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetScriptsCompletedEventArgs> updated = ((System.EventHandler<GetScriptsCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetScriptsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This is the same pattern over GetFilingInfoCompletedField. Subscribing from several
        /// threads at once needs no outside synchronization.
        /// </summary>
        public event System.EventHandler<GetFilingInfoCompletedEventArgs> GetFilingInfoCompleted {
            add {
                System.EventHandler<GetFilingInfoCompletedEventArgs> current = this.GetFilingInfoCompletedField;
                System.EventHandler<GetFilingInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetFilingInfoCompletedEventArgs> updated = ((System.EventHandler<GetFilingInfoCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetFilingInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetFilingInfoCompletedEventArgs> current = this.GetFilingInfoCompletedField;
                System.EventHandler<GetFilingInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetFilingInfoCompletedEventArgs> updated = ((System.EventHandler<GetFilingInfoCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetFilingInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Handlers take GetMediaFilingSubmissionInfoCompletedEventArgs. Like the others, this list
        /// changes only through these two accessors and the field they update.
        /// </summary>
        public event System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> GetMediaFilingSubmissionInfoCompleted {
            add {
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> current = this.GetMediaFilingSubmissionInfoCompletedField;
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> updated = ((System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetMediaFilingSubmissionInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> current = this.GetMediaFilingSubmissionInfoCompletedField;
                System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs> updated = ((System.EventHandler<GetMediaFilingSubmissionInfoCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetMediaFilingSubmissionInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This is the only event in this class whose handlers receive the plain
        /// System.ComponentModel.AsyncCompletedEventArgs, so they see just Error, Cancelled and
        /// UserState and no typed result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateBuiltMarriedSubmissionsCompleted {
            add {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.UpdateBuiltMarriedSubmissionsCompletedField;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    // The handler type is EventHandler of AsyncCompletedEventArgs, so the cast
                    // after Combine targets that type, not a custom argument class as in the other
                    // events.
                    current = System.Threading.Interlocked.CompareExchange(ref this.UpdateBuiltMarriedSubmissionsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> current = this.UpdateBuiltMarriedSubmissionsCompletedField;
                System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updated = ((System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.UpdateBuiltMarriedSubmissionsCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// Handlers for GetPaymentInfoCompletedEventArgs are kept in their own field. Adding or
        /// removing them does not retry or interfere with any other event's loop.
        /// </summary>
        public event System.EventHandler<GetPaymentInfoCompletedEventArgs> GetPaymentInfoCompleted {
            add {
                System.EventHandler<GetPaymentInfoCompletedEventArgs> current = this.GetPaymentInfoCompletedField;
                System.EventHandler<GetPaymentInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetPaymentInfoCompletedEventArgs> updated = ((System.EventHandler<GetPaymentInfoCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetPaymentInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetPaymentInfoCompletedEventArgs> current = this.GetPaymentInfoCompletedField;
                System.EventHandler<GetPaymentInfoCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetPaymentInfoCompletedEventArgs> updated = ((System.EventHandler<GetPaymentInfoCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetPaymentInfoCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
        
        /// <summary>
        /// This is the last of the events, and it follows the same lock-free add and remove pattern
        /// over GetWageBaseForJurisdicationAndStartDateCompletedField, with the name spelled as
        /// declared.
        /// </summary>
        public event System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> GetWageBaseForJurisdicationAndStartDateCompleted {
            add {
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> current = this.GetWageBaseForJurisdicationAndStartDateCompletedField;
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> updated = ((System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs>)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetWageBaseForJurisdicationAndStartDateCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
            remove {
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> current = this.GetWageBaseForJurisdicationAndStartDateCompletedField;
                System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> expected;
                do {
                    expected = current;
                    System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs> updated = ((System.EventHandler<GetWageBaseForJurisdicationAndStartDateCompletedEventArgs>)(System.Delegate.Remove(expected, value)));
                    // A successful exchange here leaves the field holding exactly the list this
                    // pass computed. A failed one leaves the other thread's list in place and
                    // loops to remove the handler from that list instead.
                    current = System.Threading.Interlocked.CompareExchange(ref this.GetWageBaseForJurisdicationAndStartDateCompletedField, updated, expected);
                }
                    while (((object)expected != (object)current));
            }
        }
    }
}
#pragma warning restore 1591
