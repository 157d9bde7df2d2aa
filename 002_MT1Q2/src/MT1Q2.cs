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
              PubEvent p = _pubEvent;
              PubEvent p2;
              // A new list is built from a snapshot and published only if nobody changed the field
              // meanwhile; otherwise the loop retries with the fresher value, so concurrent adds
              // are never lost.
              do  // add guard against thread switch
              {
                  p2 = p;
                  // Combining with a null snapshot yields just the new handler, so the first
                  // subscriber needs no special case.
                  PubEvent p3 = (PubEvent)System.Delegate.Combine(p2, value);
                  // CompareExchange stores p3 only if _pubEvent still equals p2, and it returns
                  // the value it found, so p differs from p2 exactly when another thread changed
                  // the list first.
                  p = Interlocked.CompareExchange<PubEvent>(ref _pubEvent, p3, p2);
              } while (p != p2);
           }
           remove
           {
              PubEvent p = _pubEvent;
              PubEvent p2;
              do  // add guard against thread switch
              {
                  p2 = p;
                  // Removing a handler that is not in the list returns the list unchanged, and
                  // removing the last one yields null.
                  PubEvent p3 = (PubEvent)System.Delegate.Remove(p2, value);
                  p = Interlocked.CompareExchange<PubEvent>(ref _pubEvent, p3, p2);
              } while (p != p2);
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
