/*
 * Wraps the web message encoding binding element so that every request body passes through a
 * wrapper encoder before the inner one reads it. The binding element hands out a Factory, whose
 * Encoder property builds a new wrapper around the inner encoder each time it is read. On reading,
 * the wrapper copies the whole body into memory. An empty body becomes the JSON text null. A body
 * sent as JSON (or with no content type) is first parsed to its end. If that parse fails, the
 * result is a message whose body throws when read. Writing, content types and the message version
 * are passed to the inner encoder unchanged.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Channels;
using System.Text;
using System.Xml;

namespace K_ESCOMPASS_SERVER
{
    /// <summary>
    /// The web message encoding, but an empty POST body (a call of an operation without parameter, or a
    /// nullable parameter sent without a value) is read as JSON null: Mono's web encoder fails on it and takes
    /// the host down.
    /// </summary>
    public class EmptyBodyEncodingBindingElement : MessageEncodingBindingElement
    {
        /// <summary>
        /// Every setting, property and the inner encoder factory come from this element.
        /// </summary>
        private readonly WebMessageEncodingBindingElement inner;

        public EmptyBodyEncodingBindingElement(WebMessageEncodingBindingElement inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// Reads and writes go to the inner element, so the two never differ.
        /// </summary>
        public override MessageVersion MessageVersion
        {
            get { return inner.MessageVersion; }
            set { inner.MessageVersion = value; }
        }

        /// <summary>
        /// Builds the inner factory and wraps it, so each encoder the channel gets is a wrapper.
        /// </summary>
        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            return new Factory(inner.CreateMessageEncoderFactory());
        }

        public override BindingElement Clone()
        {
            // Clones the inner element too, so a clone shares no settings object with this one.
            return new EmptyBodyEncodingBindingElement((WebMessageEncodingBindingElement)inner.Clone());
        }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            // The element puts itself into the binding parameters, where the transport below looks
            // for a message encoding element, and so uses the wrapping factory.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context)
        {
            // This element adds no channel of its own, so the inner context decides.
            return context.CanBuildInnerChannelListener<TChannel>();
        }

        public override T GetProperty<T>(BindingContext context)
        {
            // The inner element answers first; the rest of the binding stack answers only what it
            // returns null for.
            return inner.GetProperty<T>(context) ?? context.GetInnerProperty<T>();
        }

        private class Factory : MessageEncoderFactory
        {
            private readonly MessageEncoderFactory inner;

            public Factory(MessageEncoderFactory inner)
            {
                this.inner = inner;
            }

            /// <summary>
            /// Each read of Encoder wraps the inner factory's current encoder in a new Encoder.
            /// </summary>
            public override MessageEncoder Encoder => new Encoder(inner.Encoder);

            public override MessageVersion MessageVersion => inner.MessageVersion;
        }

        private class Encoder : MessageEncoder
        {
            /// <summary>
            /// Media type assumed for an empty body or a missing content type.
            /// </summary>
            private const string JSON = "application/json";
            private readonly MessageEncoder inner;

            public Encoder(MessageEncoder inner)
            {
                this.inner = inner;
            }

            public override string ContentType => inner.ContentType;

            public override string MediaType => inner.MediaType;

            public override MessageVersion MessageVersion => inner.MessageVersion;

            public override bool IsContentTypeSupported(string contentType)
            {
                // A request without a content type is accepted; ReadMessage then reads it as JSON.
                return contentType == null || inner.IsContentTypeSupported(contentType);
            }

            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
            {
                MemoryStream body = new MemoryStream();
                // The whole body is buffered, since it may be read twice: once to check it, once
                // by the inner encoder.
                stream.CopyTo(body);
                if (body.Length == 0)
                {
                    // For example, an empty POST reaches the inner encoder as the four bytes
                    // "null" typed application/json, so a nullable parameter is bound as null.
                    return inner.ReadMessage(new MemoryStream(Encoding.UTF8.GetBytes("null")), maxSizeOfHeaders, JSON);
                }
                // A body with a type such as text/xml is not parsed here and goes on to the inner
                // encoder as it is.
                XmlException error = jsonError(body, contentType ?? JSON);
                if (error != null)
                {
                    // Not JSON: Mono drops such a request unanswered, or answers it empty. The operation's read of
                    // the body fails instead, as for a value of the wrong type, which BadRequestBehavior answers 400.
                    return Message.CreateMessage(MessageVersion, null, new UnreadableBody(error));
                }
                // CopyTo left the position at the end, and the inner reader must start from the
                // first byte.
                body.Position = 0;
                return inner.ReadMessage(body, maxSizeOfHeaders, contentType ?? JSON);
            }

            /// <summary>What is wrong with a JSON body, read to its end (null where it is JSON, or not sent as JSON)</summary>
            private static XmlException jsonError(MemoryStream body, string contentType)
            {
                try
                {
                    // Only content types containing "json", in any case, are parsed; any other
                    // type returns null.
                    if (contentType.IndexOf("json", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // Max quotas keep a large valid body from failing on reader limits. Such a
                        // failure would surface as a malformed-JSON error.
                        using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(body.ToArray(), XmlDictionaryReaderQuotas.Max))
                        {
                            // Reading every node is what finds an error anywhere in the body, not
                            // only at its start.
                            while (reader.Read())
                            {
                            }
                        }
                    }
                    return null;
                }
                catch (XmlException error)
                {
                    // Only XmlException is caught; any other exception reaches the caller.
                    return error;
                }
            }

            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
            {
                // The buffered path reuses the stream path over the same bytes, with no header
                // size limit.
                return ReadMessage(new MemoryStream(buffer.Array, buffer.Offset, buffer.Count), int.MaxValue, contentType);
            }

            public override void WriteMessage(Message message, Stream stream)
            {
                // Responses are written by the inner encoder unchanged, in both the streamed and
                // the buffered form.
                inner.WriteMessage(message, stream);
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                return inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
            }
        }

        /// <summary>
        /// Body of a message made for an unreadable request: it holds the parse error until
        /// something reads the body.
        /// </summary>
        private class UnreadableBody : BodyWriter
        {
            private readonly XmlException error;

            /// <summary>
            /// base(true) marks the body as buffered, so it may be written more than once, and each
            /// write throws again.
            /// </summary>
            public UnreadableBody(XmlException error) : base(true)
            {
                this.error = error;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                // The parse error becomes the SerializationException's inner exception, so its
                // message and position are kept.
                throw new SerializationException(error.Message, error);
            }
        }
    }
}
