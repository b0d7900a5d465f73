// Replaces the KS3 cloud storage SDK (KS3, cn.ksyun.kss): KsCloudStore uploads a file to the storage of the
// local server (stubs/Server, PUT {endpoint}/object?key=/bucket/key) and gives back its download URL.
using System;
using System.IO;
using System.Net;

namespace KS3
{
    /// <summary>HTTP client of the storage: puts an object and names its URL.</summary>
    public class StorageClient
    {
        readonly string endpoint;

        public StorageClient(string endpoint)
        {
            this.endpoint = endpoint.TrimEnd('/');
        }

        public string ObjectUrl(string bucket, string key)
        {
            return endpoint + "/object?key=" + Uri.EscapeDataString("/" + bucket + "/" + key.TrimStart('/'));
        }

        /// <summary>Uploads data as bucket/key and returns its URL; throws a WebException when the storage refuses it.</summary>
        public string PutObject(string bucket, string key, byte[] data)
        {
            string url = ObjectUrl(bucket, key);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "PUT";
            request.ContentType = "application/octet-stream";
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream())
                s.Write(data, 0, data.Length);
            using (request.GetResponse())
                return url;
        }
    }
}

namespace cn.ksyun.kss
{
    /// <summary>A bucket of the storage at endpoint; the access keys are kept but not checked here.</summary>
    public class KsCloudStore
    {
        readonly string accessKey, secretKey, bucket;
        readonly KS3.StorageClient client;

        public KsCloudStore(string accessKey, string secretKey, string bucket, string endpoint)
        {
            this.accessKey = accessKey;
            this.secretKey = secretKey;
            this.bucket = bucket;
            client = new KS3.StorageClient(endpoint);
        }

        /// <summary>Uploads the file as key and returns its download URL.</summary>
        public string UpLoadFile(string key, string filePath)
        {
            return client.PutObject(bucket, key, File.ReadAllBytes(filePath));
        }
    }
}
