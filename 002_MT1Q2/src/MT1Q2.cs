/////////////////////////////////////////////////////////////////////////
//                                                                             
//     Solution to Multithreading 1 Question 2 -- simple event handling
//
//
/////////////////////////////////////////////////////////////////////////

using System;
using System.Threading;  // required for Interlocked.CompareExchange

namespace MT1Q2
{
    class Publisher
    {

      /*---- Delegate for the Publisher event ----*/   
      
        public delegate void PubEvent(string msg);


      /*---- Delegate instance backing the Publisher event ----*/   
            
        private PubEvent _pubEvent = null;

      /*---- Public event providing access to the delegate instance ----*/   
        
        public event PubEvent pev
        {
           add
           {
              PubEvent current = _pubEvent;
              PubEvent snapshot;
              // A new list is built from a snapshot and published only if nobody changed the field
              // meanwhile; otherwise the loop retries with the fresher value, so concurrent adds
              // are never lost.
              do  // add guard against thread switch
              {
                  snapshot = current;
                  // Combining with a null snapshot yields just the new handler, so the first
                  // subscriber needs no special case.
                  PubEvent updated = (PubEvent)System.Delegate.Combine(snapshot, value);
                  // CompareExchange stores updated only if _pubEvent still equals snapshot, and it
                  // returns the value it found, so current differs from snapshot exactly when another
                  // thread changed the list first.
                  current = Interlocked.CompareExchange<PubEvent>(ref _pubEvent, updated, snapshot);
              } while (current != snapshot);
           }
           remove
           {
              PubEvent current = _pubEvent;
              PubEvent snapshot;
              do  // add guard against thread switch
              {
                  snapshot = current;
                  // Removing a handler that is not in the list returns the list unchanged, and
                  // removing the last one yields null.
                  PubEvent updated = (PubEvent)System.Delegate.Remove(snapshot, value);
                  current = Interlocked.CompareExchange<PubEvent>(ref _pubEvent, updated, snapshot);
              } while (current != snapshot);
           }
        }

      /*---- Raising the event ----*/

        public void doEvents()
        {
          // With no subscribers the field is null, so nothing is invoked.
          if (_pubEvent != null) _pubEvent("a notification from Publisher");
        }    
    }

  /*--------------------------------------------------------------------
    Add handler methods to subscriber delegate/event
    -- write a handler method, matching the delegate type signature
    -- add handler to delegate event published by Publisher instance 
       (in the constructor) 
  --------------------------------------------------------------------*/   
    
    class Subscriber
    {
        private Publisher _pub;
        public Subscriber(Publisher pub)
        {
            _pub = pub;                               // store reference so that we could...
            _pub.pev += new Publisher.PubEvent(eventHandler); // add handler to Publisher's delegate event
        }

        private void eventHandler(string msg)  // handler must match delegate signature
        {
            Console.Write("\n  {0}", msg);
        }
    }

    class MT1Q2
    {
        static void Main(string[] args)
        {
            Publisher pub = new Publisher();        // create a Publisher object
            Subscriber sub = new Subscriber(pub);   // create a Subscriber object

            pub.doEvents();                         // raise the event

            Console.Write("\n\n");
        }
    }
}
