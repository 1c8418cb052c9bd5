/*
 * A dialog that lists the given devices in a combo box, showing a saved friendly name for each
 * device ID when one exists and the ID otherwise. The names come from a binary-serialized
 * Dictionary<string, string>, read through a binder that admits only core string and
 * generic-collection types. Any failure while reading leaves the plain IDs shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using PkgInstaller.Android;

namespace PkgInstaller
{
    public partial class MultiDevicesForm : Form
    {
        private Button btnCancel;
        private Button btnOK;
        private PictureBox pictureBox1;
        private Label label1;
        private ComboBox cmbDevices;

        private IContainer components = null;

        private List<USBDevice> _devices = null;
        private USBDevice _selectedDevice = null;

        public MultiDevicesForm(List<USBDevice> devices)
        {
            _devices = devices;
            InitializeComponent();

            string file = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\91 Mobile\\Android\\PhoneName\\names";
            Dictionary<string, string> nameMapper = new Dictionary<string, string>();
            if (File.Exists(file))
            {
                nameMapper = this.Deserialize<Dictionary<string, string>>(file);
            }
            // Items are added in the order of _devices, so combo index i stands for _devices[i].
            foreach (USBDevice device in _devices)
            {
                string phoneName = device.DeviceId;
                // nameMapper is null when Deserialize failed, because it returns default(T) on any
                // exception.
                if (nameMapper != null && nameMapper.ContainsKey(device.DeviceId))
                {
                    phoneName = nameMapper[device.DeviceId];
                }
                cmbDevices.Items.Add(phoneName);
            }


            //默认选择第一个
            if (cmbDevices.Items.Count > 0)
            {
                // Preselects the first device; with an empty list nothing is selected.
                cmbDevices.SelectedIndex = 0;
            }
            
        }
        /// <summary>
        /// Returns the deserialized object, or default(T) (null for reference types) if opening,
        /// reading, binding or casting throws; the caught exception is dropped.
        /// </summary>
        private T Deserialize<T>(string file)
        {
            T ret = default(T);
            try
            {
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new NameMapperBinder();
                using (Stream serializationStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    ret = (T)formatter.Deserialize(serializationStream);
                }
            }
            catch
            { }
            return ret;
        }

        private sealed class NameMapperBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Accepts only mscorlib types named System.String or under
                // System.Collections.Generic. For example, a Dictionary`2 of strings and its
                // equality comparer pass, while any other type throws, so Deserialize returns
                // null.
                if (assemblyName != null && typeName != null
                    && assemblyName.StartsWith("mscorlib,", StringComparison.Ordinal)
                    && (typeName == "System.String" || typeName.StartsWith("System.Collections.Generic.", StringComparison.Ordinal)))
                {
                    // Passing true makes an unresolvable name throw instead of returning null.
                    return Type.GetType(typeName + ", " + assemblyName, true);
                }
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }

        public USBDevice SelectedDevice
        {
            get
            {
                return _selectedDevice;
            }
        }
    }
}
